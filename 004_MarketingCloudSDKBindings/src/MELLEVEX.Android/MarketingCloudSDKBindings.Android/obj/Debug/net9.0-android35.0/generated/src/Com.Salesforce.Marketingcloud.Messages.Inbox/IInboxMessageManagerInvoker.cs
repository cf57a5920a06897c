/*
 * Lets managed code drive a Java object that implements the Java InboxMessageManager interface,
 * through the managed IInboxMessageManager interface. The constructor checks the incoming handle
 * against the Java interface and then keeps a global reference to that object's concrete class.
 * Each public member looks up its JNI method ID on that class the first time it runs, keeps the ID
 * in an instance field, and then calls through JNIEnv. Strings and lists are converted at the
 * boundary in both directions. The static n_* methods handle calls coming from Java: they turn raw
 * handles into managed objects and forward to the same interface members. The Get*Handler methods
 * build those callback delegates once and reuse them, and Dispose releases the class reference
 * before the base object is torn down.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Messages.Inbox {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.inbox']/interface[@name='InboxMessageManager']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager", DoNotGenerateAcw=true)]
	internal class IInboxMessageManagerInvoker : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager {

		/// <summary>
		/// Member table shared by every instance and keyed by the Java interface name. Both
		/// java_class_ref and the JniPeerMembers override read from it, so the interface class is
		/// resolved once per type rather than once per object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/inbox/InboxMessageManager", typeof (IInboxMessageManagerInvoker));

		/// <summary>
		/// Global reference to the runtime class of the wrapped Java instance, not to the
		/// interface. It is set in the constructor and zeroed in Dispose. Every GetMethodID call
		/// below resolves against it, so method IDs come from the implementing class.
		/// </summary>
		nint class_ref;

		/// <summary>
		/// Handle of the Java interface class itself. Only Validate uses it, to test whether an
		/// incoming object implements the interface.
		/// </summary>
		static nint java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override	global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			// Returns the concrete class reference taken in the constructor rather than the
			// interface class that _members holds.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Managed type recorded in _members, which is this invoker type as passed to
			// XAPeerMembers above.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Resolves a handle to a managed IInboxMessageManager. transfer decides whether the JNI
		/// reference behind handle is taken over or left with the caller.
		/// </summary>
		public static IInboxMessageManager? GetObject (nint handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager> (handle, transfer);
		}
		
		/// <summary>
		/// Runs inside the base constructor argument list, so the check happens before any wrapper
		/// state exists. A handle whose object does not implement the Java interface is rejected
		/// with an InvalidCastException that names its real Java class. A handle that passes is
		/// returned unchanged.
		/// </summary>
		static nint Validate (nint handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.messages.inbox.InboxMessageManager"));
			}
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check together with the reset on the next line makes a second Dispose call
			// skip DeleteGlobalRef, so the same global reference is never released twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The base class is disposed only after class_ref is gone, so the wrapper's own global
			// reference is released first.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate must succeed before Handle is set. The body then reads the class from Handle,
		/// which is already the validated object.
		/// </summary>
		public IInboxMessageManagerInvoker (nint handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass hands back a local reference, which is valid only in the current JNI
			// frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// The local reference is promoted to a global one so it stays valid for the lifetime
			// of the wrapper and can be used on later calls from any frame.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global one exists. Dropping it here
			// keeps the local reference table from filling up.
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Cached callback delegate, shared by all instances. It stays null until the handler
		/// getter below first runs.
		/// </summary>
		static Delegate? cb_getDeletedMessageCount;
#pragma warning disable 0169
		/// <summary>
		/// Creates the Java-to-managed delegate on the first request and returns the same object
		/// afterwards. The delegate shape _JniMarshal_PP_I takes the JNI environment and the this
		/// handle and returns an int.
		/// </summary>
		static Delegate GetGetDeletedMessageCountHandler ()
		{
			if (cb_getDeletedMessageCount == null)
				cb_getDeletedMessageCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDeletedMessageCount);
			return cb_getDeletedMessageCount;
		}

		/// <summary>
		/// Entry point for a Java call. DoNotTransfer leaves the this reference owned by the
		/// calling JNI frame. The null-forgiving operator assumes the lookup always yields an
		/// object.
		/// </summary>
		static int n_GetDeletedMessageCount (nint jnienv, nint native__this)
		{
			global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DeletedMessageCount;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance. It stays zero until the first read of
		/// DeletedMessageCount.
		/// </summary>
		IntPtr id_getDeletedMessageCount;
		public int DeletedMessageCount {
			get {
				if (id_getDeletedMessageCount == IntPtr.Zero)
					id_getDeletedMessageCount = JNIEnv.GetMethodID (class_ref, "getDeletedMessageCount", "()I");
				// CallIntMethod returns the Java int directly as a C# int, so no conversion step
				// is needed.
				return JNIEnv.CallIntMethod (Handle, id_getDeletedMessageCount);
			}
		}
		
		static Delegate? cb_getDeletedMessages;
#pragma warning disable 0169
		static Delegate GetGetDeletedMessagesHandler ()
		{
			if (cb_getDeletedMessages == null)
				cb_getDeletedMessages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeletedMessages);
			return cb_getDeletedMessages;
		}

		static IntPtr n_GetDeletedMessages (nint jnienv, nint native__this)
		{
			global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the managed list and converts it to a Java list local reference, which is what
			// the Java caller receives as its return value.
			return global::Android.Runtime.JavaList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage>.ToLocalJniHandle (__this.DeletedMessages);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance for getDeletedMessages.
		/// </summary>
		IntPtr id_getDeletedMessages;
		public global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage>? DeletedMessages {
			get {
				if (id_getDeletedMessages == IntPtr.Zero)
					id_getDeletedMessages = JNIEnv.GetMethodID (class_ref, "getDeletedMessages", "()Ljava/util/List;");
				// TransferLocalRef hands the local reference returned by CallObjectMethod to the
				// JavaList wrapper, which takes ownership of it, so the property does not release
				// it here.
				return global::Android.Runtime.JavaList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getDeletedMessages), JniHandleOwnership.TransferLocalRef);
			}
		}
		
		static Delegate? cb_getMessageCount;
#pragma warning disable 0169
		static Delegate GetGetMessageCountHandler ()
		{
			if (cb_getMessageCount == null)
				cb_getMessageCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMessageCount);
			return cb_getMessageCount;
		}

		static int n_GetMessageCount (nint jnienv, nint native__this)
		{
			global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards a Java getMessageCount call to the managed MessageCount property of the
			// resolved object.
			return __this.MessageCount;
		}
#pragma warning restore 0169

		IntPtr id_getMessageCount;
		public int MessageCount {
			get {
				if (id_getMessageCount == IntPtr.Zero)
					id_getMessageCount = JNIEnv.GetMethodID (class_ref, "getMessageCount", "()I");
				// Works the same way as DeletedMessageCount: the ID is looked up once on class_ref
				// and then a plain int call is made.
				return JNIEnv.CallIntMethod (Handle, id_getMessageCount);
			}
		}
		
		static Delegate? cb_getMessages;
#pragma warning disable 0169
		static Delegate GetGetMessagesHandler ()
		{
			if (cb_getMessages == null)
				cb_getMessages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMessages);
			return cb_getMessages;
		}

		static IntPtr n_GetMessages (nint jnienv, nint native__this)
		{
			global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed Messages list into a Java list local reference for the Java
			// caller.
			return global::Android.Runtime.JavaList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage>.ToLocalJniHandle (__this.Messages);
		}
#pragma warning restore 0169

		IntPtr id_getMessages;
		public global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage>? Messages {
			get {
				if (id_getMessages == IntPtr.Zero)
					id_getMessages = JNIEnv.GetMethodID (class_ref, "getMessages", "()Ljava/util/List;");
				// The returned list wraps a Java list, and the wrapper owns its local reference
				// through TransferLocalRef.
				return global::Android.Runtime.JavaList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getMessages), JniHandleOwnership.TransferLocalRef);
			}
		}
		
		static Delegate? cb_getReadMessageCount;
#pragma warning disable 0169
		static Delegate GetGetReadMessageCountHandler ()
		{
			if (cb_getReadMessageCount == null)
				cb_getReadMessageCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReadMessageCount);
			return cb_getReadMessageCount;
		}

		static int n_GetReadMessageCount (nint jnienv, nint native__this)
		{
			global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to ReadMessageCount. The int passes straight back through JNI without
			// conversion.
			return __this.ReadMessageCount;
		}
#pragma warning restore 0169

		IntPtr id_getReadMessageCount;
		public int ReadMessageCount {
			get {
				if (id_getReadMessageCount == IntPtr.Zero)
					id_getReadMessageCount = JNIEnv.GetMethodID (class_ref, "getReadMessageCount", "()I");
				// The descriptor "()I" matches the no-argument int getter, just as the other count
				// properties use.
				return JNIEnv.CallIntMethod (Handle, id_getReadMessageCount);
			}
		}
		
		static Delegate? cb_getReadMessages;
#pragma warning disable 0169
		static Delegate GetGetReadMessagesHandler ()
		{
			if (cb_getReadMessages == null)
				cb_getReadMessages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReadMessages);
			return cb_getReadMessages;
		}

		static IntPtr n_GetReadMessages (nint jnienv, nint native__this)
		{
			global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts ReadMessages into a Java list local reference for the Java caller.
			return global::Android.Runtime.JavaList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage>.ToLocalJniHandle (__this.ReadMessages);
		}
#pragma warning restore 0169

		IntPtr id_getReadMessages;
		public global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage>? ReadMessages {
			get {
				if (id_getReadMessages == IntPtr.Zero)
					id_getReadMessages = JNIEnv.GetMethodID (class_ref, "getReadMessages", "()Ljava/util/List;");
				// The descriptor "()Ljava/util/List;" asks for a java.util.List return. The
				// elements are exposed as InboxMessage through the JavaList wrapper.
				return global::Android.Runtime.JavaList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getReadMessages), JniHandleOwnership.TransferLocalRef);
			}
		}
		
		static Delegate? cb_getUnreadMessageCount;
#pragma warning disable 0169
		static Delegate GetGetUnreadMessageCountHandler ()
		{
			if (cb_getUnreadMessageCount == null)
				cb_getUnreadMessageCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUnreadMessageCount);
			return cb_getUnreadMessageCount;
		}

		static int n_GetUnreadMessageCount (nint jnienv, nint native__this)
		{
			global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards a Java getUnreadMessageCount call to the managed property.
			return __this.UnreadMessageCount;
		}
#pragma warning restore 0169

		IntPtr id_getUnreadMessageCount;
		public int UnreadMessageCount {
			get {
				if (id_getUnreadMessageCount == IntPtr.Zero)
					id_getUnreadMessageCount = JNIEnv.GetMethodID (class_ref, "getUnreadMessageCount", "()I");
				// The method ID is resolved once per instance and reused on every later read.
				return JNIEnv.CallIntMethod (Handle, id_getUnreadMessageCount);
			}
		}
		
		static Delegate? cb_getUnreadMessages;
#pragma warning disable 0169
		static Delegate GetGetUnreadMessagesHandler ()
		{
			if (cb_getUnreadMessages == null)
				cb_getUnreadMessages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUnreadMessages);
			return cb_getUnreadMessages;
		}

		static IntPtr n_GetUnreadMessages (nint jnienv, nint native__this)
		{
			global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts UnreadMessages into a Java list local reference for the Java caller.
			return global::Android.Runtime.JavaList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage>.ToLocalJniHandle (__this.UnreadMessages);
		}
#pragma warning restore 0169

		IntPtr id_getUnreadMessages;
		public global::System.Collections.Generic.IList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage>? UnreadMessages {
			get {
				if (id_getUnreadMessages == IntPtr.Zero)
					id_getUnreadMessages = JNIEnv.GetMethodID (class_ref, "getUnreadMessages", "()Ljava/util/List;");
				// Ownership of the returned local reference passes to the JavaList wrapper.
				return global::Android.Runtime.JavaList<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getUnreadMessages), JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <summary>
		/// Callback cache for the deleteMessage overload that takes a message object. The string
		/// overload below has its own cache field even though it uses the same delegate shape.
		/// </summary>
		static Delegate? cb_deleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_;
#pragma warning disable 0169
		static Delegate GetDeleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_Handler ()
		{
			if (cb_deleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_ == null)
				cb_deleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DeleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_);
			return cb_deleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_;
		}

		/// <summary>
		/// Both deleteMessage callbacks have the signature (env, this, argument). They differ only
		/// in how native_p0 is turned into a managed value.
		/// </summary>
		static void n_DeleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument reference stays owned by the Java caller. A zero handle produces a null
			// p0, which is passed on as is.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeleteMessage (p0);
		}
#pragma warning restore 0169

		static Delegate? cb_deleteMessage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDeleteMessage_Ljava_lang_String_Handler ()
		{
			if (cb_deleteMessage_Ljava_lang_String_ == null)
				cb_deleteMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DeleteMessage_Ljava_lang_String_);
			return cb_deleteMessage_Ljava_lang_String_;
		}

		static void n_DeleteMessage_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java string is copied into a managed string, and its reference stays with the
			// calling frame.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeleteMessage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Two overloads share the Java name deleteMessage, so each one keeps its own ID field and
		/// descriptor. Mixing them up would call the wrong Java overload.
		/// </summary>
		IntPtr id_deleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_;
		public unsafe void DeleteMessage (global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage? p0)
		{
			if (id_deleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_ == IntPtr.Zero)
				id_deleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_ = JNIEnv.GetMethodID (class_ref, "deleteMessage", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage;)V");
			// One JValue slot is allocated on the stack, one for each Java parameter. It is
			// released when the method returns.
			JValue* __args = stackalloc JValue [1];
			// Packs the wrapped Java object's reference as the single object argument.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_deleteMessage_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_, __args);
		}

		IntPtr id_deleteMessage_Ljava_lang_String_;
		public unsafe void DeleteMessage (string? p0)
		{
			if (id_deleteMessage_Ljava_lang_String_ == IntPtr.Zero)
				id_deleteMessage_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "deleteMessage", "(Ljava/lang/String;)V");
			// Creates a local Java string from the managed string. The reference must stay alive
			// until CallVoidMethod returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_deleteMessage_Ljava_lang_String_, __args);
			// Releasing the string only after the call keeps the argument valid while Java runs.
			// Releasing it earlier would pass a dead reference.
			JNIEnv.DeleteLocalRef (native_p0);
		}
		
		static Delegate? cb_markAllMessagesDeleted;
#pragma warning disable 0169
		static Delegate GetMarkAllMessagesDeletedHandler ()
		{
			if (cb_markAllMessagesDeleted == null)
				cb_markAllMessagesDeleted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_MarkAllMessagesDeleted);
			return cb_markAllMessagesDeleted;
		}

		static void n_MarkAllMessagesDeleted (nint jnienv, nint native__this)
		{
			// The this handle is resolved without taking ownership, then the call is forwarded
			// with no arguments.
			global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MarkAllMessagesDeleted ();
		}
#pragma warning restore 0169

		IntPtr id_markAllMessagesDeleted;
		/// <summary>
		/// Takes no arguments and returns nothing, so the call is just a method ID lookup followed
		/// by a single CallVoidMethod.
		/// </summary>
		public void MarkAllMessagesDeleted ()
		{
			if (id_markAllMessagesDeleted == IntPtr.Zero)
				id_markAllMessagesDeleted = JNIEnv.GetMethodID (class_ref, "markAllMessagesDeleted", "()V");
			// This is a no-argument call, so no JValue array is built.
			JNIEnv.CallVoidMethod  (Handle, id_markAllMessagesDeleted);
		}
		
		static Delegate? cb_markAllMessagesRead;
#pragma warning disable 0169
		static Delegate GetMarkAllMessagesReadHandler ()
		{
			if (cb_markAllMessagesRead == null)
				cb_markAllMessagesRead = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_MarkAllMessagesRead);
			return cb_markAllMessagesRead;
		}

		static void n_MarkAllMessagesRead (nint jnienv, nint native__this)
		{
			// Forwards a Java markAllMessagesRead call to the managed method of the resolved
			// object.
			global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MarkAllMessagesRead ();
		}
#pragma warning restore 0169

		IntPtr id_markAllMessagesRead;
		public void MarkAllMessagesRead ()
		{
			if (id_markAllMessagesRead == IntPtr.Zero)
				id_markAllMessagesRead = JNIEnv.GetMethodID (class_ref, "markAllMessagesRead", "()V");
			// The ID for markAllMessagesRead is resolved once on class_ref and reused on every
			// later call.
			JNIEnv.CallVoidMethod  (Handle, id_markAllMessagesRead);
		}
		
		static Delegate? cb_refreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_;
#pragma warning disable 0169
		static Delegate GetRefreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_Handler ()
		{
			if (cb_refreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_ == null)
				cb_refreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RefreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_);
			return cb_refreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_;
		}

		/// <summary>
		/// Turns the listener handle into a managed IInboxMessageManagerInboxRefreshListener and
		/// forwards it to RefreshInbox.
		/// </summary>
		static void n_RefreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInboxRefreshListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RefreshInbox (p0);
		}
#pragma warning restore 0169

		IntPtr id_refreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_;
		/// <summary>
		/// Passes a listener object to the Java refreshInbox method. The Java side receives
		/// whatever Java object backs p0.
		/// </summary>
		public unsafe void RefreshInbox (global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInboxRefreshListener? p0)
		{
			if (id_refreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_ == IntPtr.Zero)
				id_refreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_ = JNIEnv.GetMethodID (class_ref, "refreshInbox", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxRefreshListener;)V");
			JValue* __args = stackalloc JValue [1];
			// The single argument slot carries the listener's Java reference.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_refreshInbox_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxRefreshListener_, __args);
		}
		
		static Delegate? cb_registerInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_;
#pragma warning disable 0169
		static Delegate GetRegisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_Handler ()
		{
			if (cb_registerInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_ == null)
				cb_registerInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_);
			return cb_registerInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_;
		}

		/// <summary>
		/// Resolves the response listener handle without taking ownership and forwards it to
		/// RegisterInboxResponseListener.
		/// </summary>
		static void n_RegisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInboxResponseListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterInboxResponseListener (p0);
		}
#pragma warning restore 0169

		IntPtr id_registerInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_;
		/// <summary>
		/// Registration and unregistration below both pass the listener through the same
		/// nested-type descriptor. They differ only in the Java method name.
		/// </summary>
		public unsafe void RegisterInboxResponseListener (global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInboxResponseListener? p0)
		{
			if (id_registerInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_ == IntPtr.Zero)
				id_registerInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_ = JNIEnv.GetMethodID (class_ref, "registerInboxResponseListener", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener;)V");
			JValue* __args = stackalloc JValue [1];
			// The listener is packed as an object reference in the single JValue slot.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_registerInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_, __args);
		}
		
		static Delegate? cb_setMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_;
#pragma warning disable 0169
		/// <summary>
		/// Callback cache for the setMessageRead overload that takes a message object. The String
		/// overload keeps its own separate cache.
		/// </summary>
		static Delegate GetSetMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_Handler ()
		{
			if (cb_setMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_ == null)
				cb_setMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_);
			return cb_setMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_;
		}

		static void n_SetMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The message handle stays owned by the caller. It is resolved to an InboxMessage, or
			// null, before being forwarded.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMessageRead (p0);
		}
#pragma warning restore 0169

		static Delegate? cb_setMessageRead_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMessageRead_Ljava_lang_String_Handler ()
		{
			if (cb_setMessageRead_Ljava_lang_String_ == null)
				cb_setMessageRead_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMessageRead_Ljava_lang_String_);
			return cb_setMessageRead_Ljava_lang_String_;
		}

		static void n_SetMessageRead_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string argument into a managed string before calling
			// SetMessageRead(string).
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMessageRead (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The ID for the overload that takes a message object. It must stay separate from the
		/// String overload ID, because the descriptors differ.
		/// </summary>
		IntPtr id_setMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_;
		public unsafe void SetMessageRead (global::Com.Salesforce.Marketingcloud.Messages.Inbox.InboxMessage? p0)
		{
			if (id_setMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_ == IntPtr.Zero)
				id_setMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_ = JNIEnv.GetMethodID (class_ref, "setMessageRead", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessage;)V");
			JValue* __args = stackalloc JValue [1];
			// The message object's Java reference goes into the single argument slot.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setMessageRead_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessage_, __args);
		}

		IntPtr id_setMessageRead_Ljava_lang_String_;
		public unsafe void SetMessageRead (string? p0)
		{
			if (id_setMessageRead_Ljava_lang_String_ == IntPtr.Zero)
				id_setMessageRead_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMessageRead", "(Ljava/lang/String;)V");
			// Creates a temporary local Java string for the call. It is released at the end of the
			// method, once CallVoidMethod has returned.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_setMessageRead_Ljava_lang_String_, __args);
			// Releasing the reference here keeps repeated calls from piling up local references in
			// the current JNI frame.
			JNIEnv.DeleteLocalRef (native_p0);
		}
		
		static Delegate? cb_unregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_;
#pragma warning disable 0169
		static Delegate GetUnregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_Handler ()
		{
			if (cb_unregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_ == null)
				cb_unregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UnregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_);
			return cb_unregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_;
		}

		/// <summary>
		/// Resolves the listener handle and forwards it to UnregisterInboxResponseListener,
		/// mirroring the registration callback.
		/// </summary>
		static void n_UnregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInboxResponseListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterInboxResponseListener (p0);
		}
#pragma warning restore 0169

		IntPtr id_unregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_;
		/// <summary>
		/// Calls the Java unregisterInboxResponseListener method with the listener's Java
		/// reference. It uses the same descriptor shape as RegisterInboxResponseListener.
		/// </summary>
		public unsafe void UnregisterInboxResponseListener (global::Com.Salesforce.Marketingcloud.Messages.Inbox.IInboxMessageManagerInboxResponseListener? p0)
		{
			if (id_unregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_ == IntPtr.Zero)
				id_unregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_ = JNIEnv.GetMethodID (class_ref, "unregisterInboxResponseListener", "(Lcom/salesforce/marketingcloud/messages/inbox/InboxMessageManager$InboxResponseListener;)V");
			JValue* __args = stackalloc JValue [1];
			// The argument is packed as a single object reference in the one stack-allocated slot.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_unregisterInboxResponseListener_Lcom_salesforce_marketingcloud_messages_inbox_InboxMessageManager_InboxResponseListener_, __args);
		}
		
	}
}
