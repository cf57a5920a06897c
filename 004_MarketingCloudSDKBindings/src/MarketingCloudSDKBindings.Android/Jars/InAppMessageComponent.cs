/*
 * Wraps a Java in-app message component so C# code can call its methods and Java can call back
 * into C# overrides of them. Each Java method is bound in three parts. A static delegate field is
 * filled lazily by a connector method. An n_ callback resolves the managed peer and calls the
 * public virtual member. That public member invokes the Java method by name and JNI signature
 * through the shared _members table. The three events share one listener implementor, held through
 * a weak reference and installed or cleared with SetInAppMessageListener.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Salesforce.Marketingcloud.Messages.Iam
{
	/// <summary>
	/// Binds this type to the named Java class. DoNotGenerateAcw tells the build not to emit a Java
	/// callable wrapper for it, because the Java class already exists. The class also takes the
	/// behavior listener role, which is why OnBehavior is bound here.
	/// </summary>
	[global::Android.Runtime.Register("com/salesforce/marketingcloud/messages/iam/InAppMessageComponent", DoNotGenerateAcw = true)]
	public class InAppMessageComponent : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManager, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorListener {
		
		/// <summary>
		/// Holds callback delegates, one per bound Java method. Each is built once by its connector
		/// and then reused. Keeping them in static fields stops them from being collected while
		/// native code holds pointers to them.
		/// </summary>
		static Delegate? cb_getStatusBarColor;
		static Delegate? cb_setStatusBarColor_I;
		static Delegate? cb_getTypeface;
		static Delegate? cb_setTypeface_Landroid_graphics_Typeface_;
		static Delegate? cb_canDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
		static Delegate? cb_componentName;
		static Delegate? cb_componentState;
		static Delegate? cb_controlChannelInit_I;
		static Delegate? cb_handleOutcomes_Ljava_util_Collection_;
		static Delegate? cb_init_Lcom_salesforce_marketingcloud_InitializationStatus_a_I;
		static Delegate? cb_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_;
		static Delegate? cb_setInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_;
		static Delegate? cb_showMessage_Ljava_lang_String_;
		static Delegate? cb_tearDown_Z;
		static Delegate? cb_urlHandler;
		/// <summary>
		/// Weak reference to the listener implementor that the three events share. The event
		/// accessors read and update it through EventHelper so that they reuse one implementor
		/// while it is alive.
		/// </summary>
		WeakReference? weak_implementor_SetInAppMessageListener;

		/// <summary>
		/// Caches the JNI method IDs for the Java class. Lookups are keyed by strings of the form
		/// name, dot, JNI signature, for example "tearDown.(Z)V". Every public member goes through
		/// this table to reach the Java side.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/InAppMessageComponent", typeof (InAppMessageComponent));

		/// <summary>
		/// Raw JNI class handle for the bound Java class. It is exposed internally so other
		/// bindings in the assembly can refer to it.
		/// </summary>
		internal static nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hidden from debuggers and the editor. The base Java.Lang.Object uses it to invoke this
		/// class's Java members rather than its parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this marks this binding as the boundary the base class uses
		/// to decide between virtual and non-virtual Java dispatch. That choice lets a C# subclass
		/// that calls base reach the Java implementation instead of looping back.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance. The transfer value says whether
		/// this wrapper takes over the passed reference. There is no public constructor, so
		/// instances come from Java.
		/// </summary>
		protected InAppMessageComponent (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector named in the StatusBarColor getter's Register attribute. On first use it wraps
		/// n_GetStatusBarColor, which takes (env, this) and returns an int, in a delegate and
		/// caches it in cb_getStatusBarColor.
		/// </summary>
		static Delegate GetGetStatusBarColorHandler ()
		{
			if (cb_getStatusBarColor is null)
				cb_getStatusBarColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStatusBarColor);
			return cb_getStatusBarColor;
		}

		/// <summary>
		/// Runs when Java calls getStatusBarColor through the registered delegate. It finds the
		/// managed peer without taking ownership of the JNI-owned reference, then reads the virtual
		/// StatusBarColor so that a C# override supplies the value.
		/// </summary>
		static int n_GetStatusBarColor (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.StatusBarColor;
		}

		static Delegate GetSetStatusBarColor_IHandler ()
		{
			if (cb_setStatusBarColor_I is null)
				cb_setStatusBarColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetStatusBarColor_I);
			return cb_setStatusBarColor_I;
		}

		/// <summary>
		/// Setter counterpart of the getter callback. It passes the int from Java unchanged to the
		/// virtual property setter.
		/// </summary>
		static void n_SetStatusBarColor_I (nint jnienv, nint native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StatusBarColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method form of the property setter. Because it routes through StatusBarColor, an
		/// override of the property also changes what this method does.
		/// </summary>
		public void SetStatusBarColor (int p0)
		{
			StatusBarColor = p0;
		}

		/// <summary>
		/// Each accessor looks up the Java method by its name-and-signature key and invokes it on
		/// this instance. The value stays a plain int on both sides.
		/// </summary>
		public virtual unsafe int StatusBarColor {
			[Register ("getStatusBarColor", "()I", "GetGetStatusBarColorHandler")]
			get  {
				const string __id = "getStatusBarColor.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setStatusBarColor", "(I)V", "GetSetStatusBarColor_IHandler")]
			set {
				const string __id = "setStatusBarColor.(I)V";
				try {
					// The argument goes into a one-element stack array of JNI values, so no heap
					// allocation is made per call. The stack allocation is why the member is
					// marked unsafe.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetGetTypefaceHandler ()
		{
			if (cb_getTypeface is null)
				cb_getTypeface = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTypeface);
			return cb_getTypeface;
		}

		/// <summary>
		/// Returns the managed Typeface to Java as a new local reference, which the JNI caller
		/// receives as the method's result.
		/// </summary>
		static IntPtr n_GetTypeface (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Typeface);
		}

		static Delegate GetSetTypeface_Landroid_graphics_Typeface_Handler ()
		{
			if (cb_setTypeface_Landroid_graphics_Typeface_ is null)
				cb_setTypeface_Landroid_graphics_Typeface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTypeface_Landroid_graphics_Typeface_);
			return cb_setTypeface_Landroid_graphics_Typeface_;
		}

		static void n_SetTypeface_Landroid_graphics_Typeface_ (nint jnienv, nint native__this, nint native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike __this, the argument is not asserted non-null. A null Java typeface arrives
			// as null and is passed through to the setter.
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Typeface = p0;
		}
#pragma warning restore 0169

		public void SetTypeface (global::Android.Graphics.Typeface? p0)
		{
			Typeface = p0;
		}

		/// <summary>
		/// The getter wraps the returned Java object. The setter sends either the wrapper's handle
		/// or a zero handle for null.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Typeface? Typeface {
			[Register ("getTypeface", "()Landroid/graphics/Typeface;", "GetGetTypefaceHandler")]
			get  {
				const string __id = "getTypeface.()Landroid/graphics/Typeface;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the local reference from the call to the wrapper,
					// which releases it. Without this, each read would leave a local reference
					// behind.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setTypeface", "(Landroid/graphics/Typeface;)V", "GetSetTypeface_Landroid_graphics_Typeface_Handler")]
			set {
				const string __id = "setTypeface.(Landroid/graphics/Typeface;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Only the raw handle reaches Java, so KeepAlive stops the wrapper, and the
					// handle it owns, from being collected before the call returns.
					GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetCanDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler ()
		{
			if (cb_canDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ is null)
				cb_canDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CanDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_);
			return cb_canDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
		}

		/// <summary>
		/// Converts the message handle to its managed wrapper and returns the result of the virtual
		/// CanDisplay. This lets a C# override decide the answer for Java.
		/// </summary>
		static bool n_CanDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ (nint jnienv, nint native__this, nint native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.CanDisplay (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java component about the given message and returns its boolean unchanged. A
		/// null message is sent as a zero handle.
		/// </summary>
		[Register ("canDisplay", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)Z", "GetCanDisplay_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler")]
		public virtual unsafe bool CanDisplay (global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessage? p0)
		{
			const string __id = "canDisplay.(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the message wrapper alive until the JNI call has used its handle.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetComponentNameHandler ()
		{
			if (cb_componentName is null)
				cb_componentName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ComponentName);
			return cb_componentName;
		}

		/// <summary>
		/// Creates a new Java string from the managed result and returns it as the method's local
		/// reference.
		/// </summary>
		static IntPtr n_ComponentName (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ComponentName ());
		}
#pragma warning restore 0169

		[Register ("componentName", "()Ljava/lang/String;", "GetComponentNameHandler")]
		public virtual unsafe string? ComponentName ()
		{
			const string __id = "componentName.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString converts the Java string to a managed one and, through
				// TransferLocalRef, releases the local reference the call returned.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetComponentStateHandler ()
		{
			if (cb_componentState is null)
				cb_componentState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ComponentState);
			return cb_componentState;
		}

		static IntPtr n_ComponentState (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the JSONObject from the virtual ComponentState to Java as a fresh local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.ComponentState ());
		}
#pragma warning restore 0169

		[Register ("componentState", "()Lorg/json/JSONObject;", "GetComponentStateHandler")]
		public virtual unsafe global::Org.Json.JSONObject? ComponentState ()
		{
			const string __id = "componentState.()Lorg/json/JSONObject;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned JSON object and takes ownership of its local reference, so
				// nothing is left in the JNI local table after the call.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetControlChannelInit_IHandler ()
		{
			if (cb_controlChannelInit_I is null)
				cb_controlChannelInit_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ControlChannelInit_I);
			return cb_controlChannelInit_I;
		}

		static void n_ControlChannelInit_I (nint jnienv, nint native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ControlChannelInit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes one int straight to Java. No references are involved, so the finally block has
		/// nothing to release.
		/// </summary>
		[Register ("controlChannelInit", "(I)V", "GetControlChannelInit_IHandler")]
		public virtual unsafe void ControlChannelInit (int p0)
		{
			const string __id = "controlChannelInit.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetHandleOutcomes_Ljava_util_Collection_Handler ()
		{
			if (cb_handleOutcomes_Ljava_util_Collection_ is null)
				cb_handleOutcomes_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleOutcomes_Ljava_util_Collection_);
			return cb_handleOutcomes_Ljava_util_Collection_;
		}

		static void n_HandleOutcomes_Ljava_util_Collection_ (nint jnienv, nint native__this, nint native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Presents the Java collection to the managed override as an ICollection<string>
			// without taking ownership of the handle, which stays with the JNI caller.
			var p0 = global::Android.Runtime.JavaCollection<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.HandleOutcomes (p0);
		}
#pragma warning restore 0169

		[Register ("handleOutcomes", "(Ljava/util/Collection;)V", "GetHandleOutcomes_Ljava_util_Collection_Handler")]
		public virtual unsafe void HandleOutcomes (global::System.Collections.Generic.ICollection<string>? p0)
		{
			const string __id = "handleOutcomes.(Ljava/util/Collection;)V";
			// The Java-side collection handle is created before the try block so that the finally
			// block can always delete it. Deleting it even when the call throws keeps local
			// references from building up across repeated calls.
			var native_p0 = global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// The managed collection must stay reachable until Java has finished with the
				// handle made from it.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetShowMessage_Ljava_lang_String_Handler ()
		{
			if (cb_showMessage_Ljava_lang_String_ is null)
				cb_showMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowMessage_Ljava_lang_String_);
			return cb_showMessage_Ljava_lang_String_;
		}

		static void n_ShowMessage_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the Java string argument to a managed string while leaving the JNI-owned
			// reference alone.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowMessage (p0);
		}
#pragma warning restore 0169

		[Register ("showMessage", "(Ljava/lang/String;)V", "GetShowMessage_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowMessage (string? p0)
		{
			const string __id = "showMessage.(Ljava/lang/String;)V";
			// Creates a Java string local reference for the argument, which the finally block
			// deletes once the call returns or throws.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		public event EventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.DidCloseMessageEventArgs> DidCloseMessage {
			add {
				// If the weak reference still holds a live implementor, EventHelper reuses it.
				// Otherwise it creates one through
				// __CreateIInAppMessageManagerEventListenerImplementor and installs it with
				// SetInAppMessageListener. The handler is then attached to the implementor's
				// DidCloseMessageHandler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListener, global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListenerImplementor>(
						ref weak_implementor_SetInAppMessageListener,
						__CreateIInAppMessageManagerEventListenerImplementor,
						SetInAppMessageListener,
						(__h)=> __h.DidCloseMessageHandler += value);
			}
			remove {
				// Detaches the handler. Once __IsEmpty reports the shared implementor empty, the
				// Java listener is cleared by passing null to SetInAppMessageListener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListener, global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListenerImplementor>(
						ref weak_implementor_SetInAppMessageListener,
						global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListenerImplementor.__IsEmpty,
						((__v) => SetInAppMessageListener ((global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListener?) null)),
						__h => __h.DidCloseMessageHandler -= value);
			}
		}

		/// <summary>
		/// Uses the same implementor as DidCloseMessage. Subscribing to both installs one Java
		/// listener, not two.
		/// </summary>
		public event EventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.DidShowMessageEventArgs> DidShowMessage {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListener, global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListenerImplementor>(
						ref weak_implementor_SetInAppMessageListener,
						__CreateIInAppMessageManagerEventListenerImplementor,
						SetInAppMessageListener,
						(__h)=> __h.DidShowMessageHandler += value);
			}
			// Detaching here clears the Java listener only when __IsEmpty reports the shared
			// implementor empty, not merely when this event has no handlers left.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListener, global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListenerImplementor>(
						ref weak_implementor_SetInAppMessageListener,
						global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListenerImplementor.__IsEmpty,
						((__v) => SetInAppMessageListener ((global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListener?) null)),
						__h => __h.DidShowMessageHandler -= value);
			}
		}

		/// <summary>
		/// Also shares the single implementor. Its handler is attached to ShouldShowMessageHandler
		/// on that object.
		/// </summary>
		public event EventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.ShouldShowMessageEventArgs> ShouldShowMessage {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListener, global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListenerImplementor>(
						ref weak_implementor_SetInAppMessageListener,
						__CreateIInAppMessageManagerEventListenerImplementor,
						SetInAppMessageListener,
						(__h)=> __h.ShouldShowMessageHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListener, global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListenerImplementor>(
						ref weak_implementor_SetInAppMessageListener,
						global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListenerImplementor.__IsEmpty,
						((__v) => SetInAppMessageListener ((global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListener?) null)),
						__h => __h.ShouldShowMessageHandler -= value);
			}
		}

		/// <summary>
		/// Factory the event accessors call when no live implementor is held. It builds one bound
		/// to this component.
		/// </summary>
		global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListenerImplementor __CreateIInAppMessageManagerEventListenerImplementor ()
		{
			return new global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListenerImplementor (this);
		}

		static Delegate GetInit_Lcom_salesforce_marketingcloud_InitializationStatus_a_IHandler ()
		{
			if (cb_init_Lcom_salesforce_marketingcloud_InitializationStatus_a_I is null)
				cb_init_Lcom_salesforce_marketingcloud_InitializationStatus_a_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_Init_Lcom_salesforce_marketingcloud_InitializationStatus_a_I);
			return cb_init_Lcom_salesforce_marketingcloud_InitializationStatus_a_I;
		}

		/// <summary>
		/// Wraps the InitializationStatus.A handle and forwards it with the int to the virtual
		/// Init, so a C# override receives both values.
		/// </summary>
		static void n_Init_Lcom_salesforce_marketingcloud_InitializationStatus_a_I (nint jnienv, nint native__this, nint native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.InitializationStatus.A> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Init (p0, p1);
		}

		[Register ("init", "(Lcom/salesforce/marketingcloud/InitializationStatus$a;I)V", "GetInit_Lcom_salesforce_marketingcloud_InitializationStatus_a_IHandler")]
		public virtual unsafe void Init (global::Com.Salesforce.Marketingcloud.InitializationStatus.A? p0, int p1)
		{
			const string __id = "init.(Lcom/salesforce/marketingcloud/InitializationStatus$a;I)V";
			try {
				// Two arguments fill a two-element stack array in the order of the JNI signature:
				// the object first, then the int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the status wrapper alive until Java has read its handle.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetOnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_Handler ()
		{
			if (cb_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_ is null)
				cb_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_);
			return cb_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_;
		}

		static void n_OnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_ (nint jnienv, nint native__this, nint native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Behavior handle so that the managed OnBehavior, or an override of it,
			// receives a typed object.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.Behavior> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBehavior (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards a behavior to the Java component. A null behavior is sent as a zero handle.
		/// </summary>
		[Register ("onBehavior", "(Lcom/salesforce/marketingcloud/mellevex/components/behaviors/Behavior;)V", "GetOnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_Handler")]
		public virtual unsafe void OnBehavior (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.Behavior? p0)
		{
			const string __id = "onBehavior.(Lcom/salesforce/marketingcloud/mellevex/components/behaviors/Behavior;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetSetInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_Handler ()
		{
			if (cb_setInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_ is null)
				cb_setInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_);
			return cb_setInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_;
		}

		static void n_SetInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_ (nint jnienv, nint native__this, nint native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener is not asserted non-null. A null from Java passes through and reaches
			// SetInAppMessageListener as null.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetInAppMessageListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This is also the installer the event accessors use. Calling it directly with another
		/// listener gives Java a different object from the implementor that the events attach their
		/// handlers to.
		/// </summary>
		[Register ("setInAppMessageListener", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessageManager$EventListener;)V", "GetSetInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_Handler")]
		public virtual unsafe void SetInAppMessageListener (global::Com.Salesforce.Marketingcloud.Messages.Iam.IInAppMessageManagerEventListener? p0)
		{
			const string __id = "setInAppMessageListener.(Lcom/salesforce/marketingcloud/messages/iam/InAppMessageManager$EventListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Casts the interface to its Java object so its handle can be sent. A null
				// listener becomes a zero handle.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) p0)?.Handle ?? IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetUrlHandlerHandler ()
		{
			if (cb_urlHandler is null)
				cb_urlHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_UrlHandler);
			return cb_urlHandler;
		}

		static IntPtr n_UrlHandler (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed URL handler to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.UrlHandler ());
		}
#pragma warning restore 0169

		[Register ("urlHandler", "()Lcom/salesforce/marketingcloud/UrlHandler;", "GetUrlHandlerHandler")]
		public virtual unsafe global::Com.Salesforce.Marketingcloud.IUrlHandler? UrlHandler ()
		{
			const string __id = "urlHandler.()Lcom/salesforce/marketingcloud/UrlHandler;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned object as IUrlHandler and takes ownership of the local
				// reference that the call produced.
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.IUrlHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetTearDown_ZHandler ()
		{
			if (cb_tearDown_Z is null)
				cb_tearDown_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_TearDown_Z);
			return cb_tearDown_Z;
		}

		/// <summary>
		/// Receives the JNI boolean as a bool and passes it to the virtual TearDown, so a C#
		/// override sees Java's value.
		/// </summary>
		static void n_TearDown_Z (nint jnienv, nint native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Iam.InAppMessageComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TearDown (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the boolean to Java tearDown. With only a primitive argument there is nothing to
		/// keep alive or delete afterwards.
		/// </summary>
		[Register ("tearDown", "(Z)V", "GetTearDown_ZHandler")]
		public virtual unsafe void TearDown (bool p0)
		{
			const string __id = "tearDown.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
	}
}
