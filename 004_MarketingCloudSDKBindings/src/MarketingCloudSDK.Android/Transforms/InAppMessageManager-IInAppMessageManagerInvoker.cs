/*
 * Wraps a Java object that implements the in-app message manager so managed code can call its four
 * methods through JNI: set the listener, set the status bar colour, set the typeface and show a
 * message. On first use, each public method resolves its Java method ID against the wrapped
 * object's class. It then puts its single argument into a JValue on the stack and makes the JNI
 * call. The static n_ methods and their cached delegates handle the other direction, sending Java
 * calls to a managed IInAppMessageManager. The constructor checks the handle and takes a global
 * reference to its class, and Dispose releases that reference.
 */
using System;

using MC = Com.Salesforce.Marketingcloud;

namespace Com.Salesforce.Marketingcloud.Messages.Iam
{
    /// <summary>
    /// DoNotGenerateAcw = true means no Java class exists for this wrapper. It only wraps Java
    /// manager objects that are received as handles.
    /// </summary>
    [global::Android.Runtime.Register("com/salesforce/marketingcloud/messages/iam/InAppMessageManager", DoNotGenerateAcw = true)]
    internal class IInAppMessageManagerInvoker : global::Java.Lang.Object, IInAppMessageManager
    {
        /// <summary>
        /// Static peer metadata keyed on the Java interface name, shared by every invoker instance.
        /// The interface class reference, JniPeerMembers and ThresholdType come from it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/salesforce/marketingcloud/messages/iam/InAppMessageManager", typeof(IInAppMessageManagerInvoker));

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
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference to the wrapped object's runtime class. The constructor creates it,
        /// Dispose deletes it, and the four call methods use it to look up their method IDs.
        /// </summary>
        IntPtr class_ref;

        public static IInAppMessageManager GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IInAppMessageManager>(handle, transfer);
        }

        /// <summary>
        /// Runs before the base constructor because it is that constructor's argument. An object
        /// that is not an InAppMessageManager fails with InvalidCastException naming its real Java
        /// class, and no peer is created.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.salesforce.marketingcloud.messages.iam.InAppMessageManager'.");
            return handle;
        }

        /// <summary>
        /// Resetting class_ref after deleting it means a repeated Dispose deletes nothing. Base
        /// disposal runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IInAppMessageManagerInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // Promotes the local class reference to a global one so it outlives this JNI frame,
            // then frees the local one at once.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
            this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef(local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef(local_ref);
        }

        /// <summary>
        /// Delegate cached for the whole type and built on first request. Every later lookup
        /// returns the same delegate.
        /// </summary>
        static Delegate cb_setInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_;

        static Delegate GetSetInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_Handler()
        {
            if (cb_setInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_ == null)
                cb_setInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_));
            return cb_setInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_;
        }

        static void n_SetInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<IInAppMessageManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The listener handle becomes a managed peer. A listener written in Java comes back
            // through the listener invoker, and a managed one comes back as itself.
            var p0 = global::Java.Lang.Object.GetObject<MC.Messages.Iam.IInAppMessageManagerEventListener>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.SetInAppMessageListener(p0);
        }

        /// <summary>
        /// Per-instance method ID. Zero means not yet resolved; the first call resolves it and
        /// later calls reuse it.
        /// </summary>
        IntPtr id_setInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_;
        public unsafe void SetInAppMessageListener(MC.Messages.Iam.IInAppMessageManagerEventListener p0)
        {
            if (id_setInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_ == IntPtr.Zero)
                id_setInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_ = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "setInAppMessageListener", "(Lcom/salesforce/marketingcloud/messages/iam/InAppMessageManager$EventListener;)V");
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
            // Java gets the listener peer's handle. An event-based implementor can be passed
            // because it is itself a Java object, and null is passed as a null reference.
            __args[0] = new global::Android.Runtime.JValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            global::Android.Runtime.JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setInAppMessageListener_Lcom_salesforce_marketingcloud_messages_iam_InAppMessageManager_EventListener_, __args);
        }

        static Delegate cb_setStatusBarColor_I;

        static Delegate GetSetStatusBarColor_IHandler()
        {
            if (cb_setStatusBarColor_I == null)
                cb_setStatusBarColor_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetStatusBarColor_I));
            return cb_setStatusBarColor_I;
        }

        /// <summary>
        /// _JniMarshal_PPI_V carries the int directly, so no object lookup is needed for the
        /// argument; only the target object is resolved to a peer.
        /// </summary>
        static void n_SetStatusBarColor_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<IInAppMessageManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.SetStatusBarColor(p0);
        }

        IntPtr id_setStatusBarColor_I;
        public unsafe void SetStatusBarColor(int p0)
        {
            if (id_setStatusBarColor_I == IntPtr.Zero)
                id_setStatusBarColor_I = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "setStatusBarColor", "(I)V");
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
            // The int is passed unchanged as a JNI int, and the Java method decides how to
            // interpret it.
            __args[0] = new global::Android.Runtime.JValue(p0);
            global::Android.Runtime.JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setStatusBarColor_I, __args);
        }

        static Delegate cb_setTypeface_Landroid_graphics_Typeface_;

        static Delegate GetSetTypeface_Landroid_graphics_Typeface_Handler()
        {
            if (cb_setTypeface_Landroid_graphics_Typeface_ == null)
                cb_setTypeface_Landroid_graphics_Typeface_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetTypeface_Landroid_graphics_Typeface_));
            return cb_setTypeface_Landroid_graphics_Typeface_;
        }

        static void n_SetTypeface_Landroid_graphics_Typeface_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<IInAppMessageManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The typeface handle is borrowed (DoNotTransfer), so its reference stays owned by the
            // JNI caller.
            var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.SetTypeface(p0);
        }

        IntPtr id_setTypeface_Landroid_graphics_Typeface_;
        public unsafe void SetTypeface(global::Android.Graphics.Typeface p0)
        {
            if (id_setTypeface_Landroid_graphics_Typeface_ == IntPtr.Zero)
                id_setTypeface_Landroid_graphics_Typeface_ = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "setTypeface", "(Landroid/graphics/Typeface;)V");
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
            // A null typeface reaches Java as a null reference. Otherwise its peer handle is
            // passed.
            __args[0] = new global::Android.Runtime.JValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            global::Android.Runtime.JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_setTypeface_Landroid_graphics_Typeface_, __args);
        }

        static Delegate cb_showMessage_Ljava_lang_String_;

        static Delegate GetShowMessage_Ljava_lang_String_Handler()
        {
            if (cb_showMessage_Ljava_lang_String_ == null)
                cb_showMessage_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_ShowMessage_Ljava_lang_String_));
            return cb_showMessage_Ljava_lang_String_;
        }

        static void n_ShowMessage_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<IInAppMessageManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // GetString copies the borrowed Java string into a managed string before the managed
            // ShowMessage runs.
            var p0 = global::Android.Runtime.JNIEnv.GetString(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.ShowMessage(p0);
        }

        IntPtr id_showMessage_Ljava_lang_String_;
        public unsafe void ShowMessage(string p0)
        {
            if (id_showMessage_Ljava_lang_String_ == IntPtr.Zero)
                id_showMessage_Ljava_lang_String_ = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "showMessage", "(Ljava/lang/String;)V");
            // NewString creates a Java string local reference that this method owns. It is deleted
            // after the call so repeated calls do not pile up local references in the current JNI
            // frame.
            IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString(p0);
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
            __args[0] = new global::Android.Runtime.JValue(native_p0);
            global::Android.Runtime.JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_showMessage_Ljava_lang_String_, __args);
            global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
        }
    }
}
