/*
 * Connects a Java listener for in-app message events with .NET code, in both directions. The
 * invoker wraps a Java object that already implements the listener. Its managed calls go through
 * JNI using method IDs that are looked up once and then reused. The static n_ callbacks run the
 * other way: they turn Java calls on a managed implementation into calls on the managed interface.
 * The implementor is a peer that Java can see, and it turns each callback into a .NET delegate
 * call with its stored sender and one of the three EventArgs types. ShouldShowMessage is the only
 * member whose answer goes back to Java.
 */
using System;

using MC = Com.Salesforce.Marketingcloud;

namespace Com.Salesforce.Marketingcloud.Messages.Iam
{
    [global::Android.Runtime.Register("com/salesforce/marketingcloud/messages/iam/InAppMessageManager$EventListener")]
    public partial interface IInAppMessageManagerEventListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The third Register argument names the static handler getter in the invoker. The runtime
        /// uses that getter to find the delegate to bind when Java calls didCloseMessage on a
        /// managed implementation.
        /// </summary>
        [global::Android.Runtime.Register("didCloseMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)V", "GetDidCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler")]
        void DidCloseMessage(MC.Messages.Iam.InAppMessage p0);

        [global::Android.Runtime.Register("didShowMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)V", "GetDidShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler")]
        void DidShowMessage(MC.Messages.Iam.InAppMessage p0);

        /// <summary>
        /// The JNI signature ends in Z, so Java receives a boolean here. When the listener is
        /// managed, the value returned by the .NET implementation becomes the Java caller's result.
        /// </summary>
        [global::Android.Runtime.Register("shouldShowMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)Z", "GetShouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler")]
        bool ShouldShowMessage(MC.Messages.Iam.InAppMessage p0);

    }

    /// <summary>
    /// DoNotGenerateAcw = true means no Java class is produced for this type. It only wraps Java
    /// listener objects that already exist and are handed over by handle.
    /// </summary>
    [global::Android.Runtime.Register("com/salesforce/marketingcloud/messages/iam/InAppMessageManager$EventListener", DoNotGenerateAcw = true)]
    internal class IInAppMessageManagerEventListenerInvoker : global::Java.Lang.Object, IInAppMessageManagerEventListener
    {
        /// <summary>
        /// Peer metadata keyed on the Java interface name. java_class_ref, JniPeerMembers and
        /// ThresholdType all read from this one static instance, which all invoker instances share.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/salesforce/marketingcloud/messages/iam/InAppMessageManager$EventListener", typeof(IInAppMessageManagerEventListenerInvoker));

        /// <summary>
        /// Reference to the interface class itself, used only by Validate. It differs from the
        /// class_ref field, which is the runtime class of the particular wrapped object.
        /// </summary>
        static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            // Threshold dispatch uses the concrete class of the wrapped object rather than the
            // interface. The method IDs in the call methods are resolved against that same class.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference owned by this instance. The constructor creates it and Dispose releases
        /// it; it is zero after disposal.
        /// </summary>
        IntPtr class_ref;

        public static IInAppMessageManagerEventListener GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IInAppMessageManagerEventListener>(handle, transfer);
        }

        /// <summary>
        /// Validate is the argument to the base constructor, so it runs before any peer is set up.
        /// A handle whose object does not implement the Java interface is rejected with
        /// InvalidCastException, and the message names the object's actual Java class.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.salesforce.marketingcloud.messages.iam.InAppMessageManager.EventListener'.");
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // The null check and the reset to zero together mean a second Dispose call finds zero
            // and deletes nothing. Because class_ref is released before base disposal, no later
            // call should rely on it.
            if (this.class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IInAppMessageManagerEventListenerInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference, which is valid only in the current JNI
            // frame. Promoting it to a global reference lets class_ref live as long as this
            // wrapper, and the local reference is deleted at once so it does not build up.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
            this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef(local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef(local_ref);
        }

        /// <summary>
        /// One cached delegate shared by all instances. It stays null until the runtime first asks
        /// for the handler, and after that the same delegate object is returned each time.
        /// </summary>
        static Delegate cb_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;

        static Delegate GetDidCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler()
        {
            if (cb_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ == null)
                cb_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_DidCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_));
            return cb_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
        }

        static void n_DidCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Both handles are borrowed from the Java caller, so DoNotTransfer leaves their
            // references owned by JNI. GetObject finds the existing managed peer for each handle
            // or creates one.
            var __this = global::Java.Lang.Object.GetObject<IInAppMessageManagerEventListener>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<MC.Messages.Iam.InAppMessage>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The call goes through the interface. The managed object behind native__this, for
            // example the event-based implementor, decides what happens.
            __this.DidCloseMessage(p0);
        }

        /// <summary>
        /// Per-instance cache for the Java method ID. Zero means it has not been resolved yet; the
        /// first call to DidCloseMessage fills it, and later calls reuse it.
        /// </summary>
        IntPtr id_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
        public unsafe void DidCloseMessage(MC.Messages.Iam.InAppMessage p0)
        {
            if (id_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ == IntPtr.Zero)
                id_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "didCloseMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)V");
            // stackalloc gives one JValue for the single Java parameter. It lives only for this
            // call, and the JNI call reads it before returning.
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
            // A null message is passed to Java as a null reference (IntPtr.Zero) instead of being
            // dereferenced for its Handle.
            __args[0] = new global::Android.Runtime.JValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            global::Android.Runtime.JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_didCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_, __args);
        }

        static Delegate cb_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;

        static Delegate GetDidShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler()
        {
            if (cb_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ == null)
                cb_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_DidShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_));
            return cb_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
        }

        static void n_DidShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<IInAppMessageManagerEventListener>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<MC.Messages.Iam.InAppMessage>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.DidShowMessage(p0);
        }

        IntPtr id_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
        public unsafe void DidShowMessage(MC.Messages.Iam.InAppMessage p0)
        {
            if (id_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ == IntPtr.Zero)
                id_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "didShowMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)V");
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
            __args[0] = new global::Android.Runtime.JValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            global::Android.Runtime.JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_didShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_, __args);
        }

        static Delegate cb_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;

        static Delegate GetShouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler()
        {
            if (cb_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ == null)
                cb_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_ShouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_));
            return cb_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
        }

        static bool n_ShouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<IInAppMessageManagerEventListener>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<MC.Messages.Iam.InAppMessage>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The managed answer is returned unchanged as the JNI boolean.
            bool __ret = __this.ShouldShowMessage(p0);
            return __ret;
        }

        IntPtr id_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_;
        public unsafe bool ShouldShowMessage(MC.Messages.Iam.InAppMessage p0)
        {
            if (id_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ == IntPtr.Zero)
                id_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_ = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "shouldShowMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)Z");
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
            __args[0] = new global::Android.Runtime.JValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            // CallBooleanMethod matches the Z return in the signature, so Java's answer comes back
            // as a bool. A void call here would drop that answer.
            var __ret = global::Android.Runtime.JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_shouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_, __args);
            return __ret;
        }
    }

    /// <summary>
    /// Passes the closed message to the DidCloseMessageHandler subscribers. P0 cannot be changed
    /// after construction.
    /// </summary>
    public class DidCloseMessageEventArgs : global::System.EventArgs
    {

        public DidCloseMessageEventArgs(MC.Messages.Iam.InAppMessage p0)
        {
            this.p0 = p0;
        }

        MC.Messages.Iam.InAppMessage p0;
        public MC.Messages.Iam.InAppMessage P0
        {
            get { return p0; }
        }
    }

    /// <summary>
    /// Passes the shown message to the DidShowMessageHandler subscribers. Like the close args, it
    /// only carries the message.
    /// </summary>
    public class DidShowMessageEventArgs : global::System.EventArgs
    {

        public DidShowMessageEventArgs(MC.Messages.Iam.InAppMessage p0)
        {
            this.p0 = p0;
        }

        MC.Messages.Iam.InAppMessage p0;
        public MC.Messages.Iam.InAppMessage P0
        {
            get { return p0; }
        }
    }

    /// <summary>
    /// Unlike the other two args types, this one can be changed. Handlers set Handled, and the
    /// implementor returns that value to Java as the shouldShowMessage answer.
    /// </summary>
    public class ShouldShowMessageEventArgs : global::System.EventArgs
    {
        public bool Handled { get; set; }

        /// <summary>
        /// The implementor always passes true here. A handler that never touches Handled therefore
        /// leaves the answer as true.
        /// </summary>
        public ShouldShowMessageEventArgs(bool handled, MC.Messages.Iam.InAppMessage p0)
        {
            this.Handled = handled;
            this.p0 = p0;
        }

        readonly MC.Messages.Iam.InAppMessage p0;

        public MC.Messages.Iam.InAppMessage P0 { get { return p0; } }
    }

    /// <summary>
    /// Registered under a mono/... Java name, without DoNotGenerateAcw. Java code can hold this
    /// object and call it as a real InAppMessageManager$EventListener.
    /// </summary>
    [global::Android.Runtime.Register("mono/com/salesforce/marketingcloud/messages/iam/InAppMessageManager_EventListenerImplementor")]
    sealed class IInAppMessageManagerEventListenerImplementor :
        global::Java.Lang.Object, IInAppMessageManagerEventListener
    {
#pragma warning disable 0169
        /// <summary>
        /// Passed as the sender argument to every handler this implementor invokes. It is set once
        /// in the constructor.
        /// </summary>
        private object sender;
#pragma warning restore 0169

        /// <summary>
        /// Java-side creation starts in the base-constructor argument, using the no-argument
        /// constructor signature "()V", and finishes below once this peer holds the handle.
        /// TransferLocalRef hands ownership of the local reference from the first step to the base.
        /// </summary>
        public IInAppMessageManagerEventListenerImplementor(object sender) : base(
            global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/salesforce/marketingcloud/messages/iam/InAppMessageManager_EventListenerImplementor", "()V"),
            global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
        {
            global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "()V");

            this.sender = sender;
        }

#pragma warning disable 0649
        /// <summary>
        /// Public field rather than an event, so the owning code assigns or combines delegates
        /// directly. Null means nobody listens for closes.
        /// </summary>
        public EventHandler<DidCloseMessageEventArgs> DidCloseMessageHandler;
#pragma warning restore 0649

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager.EventListener']/method[@name='didCloseMessage' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.iam.InAppMessage']]"
        [global::Android.Runtime.Register("didCloseMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)V", "GetDidCloseMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler")]
        public void DidCloseMessage(MC.Messages.Iam.InAppMessage p0)
        {
            // The field is copied to a local first. If a handler is removed between the null check
            // and the call, the copy is still the one invoked, so the check stays valid.
            var __h = DidCloseMessageHandler;
            // With no handler, the Java callback is simply ignored.
            if (__h != null)
                __h(sender, new DidCloseMessageEventArgs(p0));
        }

#pragma warning disable 0649
        public EventHandler<DidShowMessageEventArgs> DidShowMessageHandler;
#pragma warning restore 0649

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager.EventListener']/method[@name='didShowMessage' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.iam.InAppMessage']]"
        [global::Android.Runtime.Register("didShowMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)V", "GetDidShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler")]
        public void DidShowMessage(MC.Messages.Iam.InAppMessage p0)
        {
            // Same local-copy pattern as DidCloseMessage. With no subscriber, nothing happens.
            var __h = DidShowMessageHandler;
            if (__h != null)
                __h(sender, new DidShowMessageEventArgs(p0));
        }

#pragma warning disable 0649
        public EventHandler<ShouldShowMessageEventArgs> ShouldShowMessageHandler;
#pragma warning restore 0649

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.messages.iam']/interface[@name='InAppMessageManager.EventListener']/method[@name='shouldShowMessage' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.messages.iam.InAppMessage']]"
        [global::Android.Runtime.Register("shouldShowMessage", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessage;)Z", "GetShouldShowMessage_Lcom_salesforce_marketingcloud_messages_iam_InAppMessage_Handler")]
        public bool ShouldShowMessage(MC.Messages.Iam.InAppMessage p0)
        {
            var __h = ShouldShowMessageHandler;
            // With no subscriber, Java receives false.
            if (__h == null)
                return false;

            var __e = new ShouldShowMessageEventArgs(true, p0);
            // All combined subscribers share one args object, so the last handler to set Handled
            // decides. Example: A sets false and B leaves it, so the result is false; if B sets
            // true, the result is true.
            __h(sender, __e);
            return __e.Handled;
        }

        /// <summary>
        /// Returns true only when all three handler fields are null, for example after every
        /// subscriber has been removed. It reads the fields of value directly, so value must not be
        /// null.
        /// </summary>
        internal static bool __IsEmpty(IInAppMessageManagerEventListenerImplementor value)
        {
            return value.DidCloseMessageHandler == null && value.DidShowMessageHandler == null && value.ShouldShowMessageHandler == null;
        }
    }
}
