/*
 * Wraps a Java object that implements BehaviorListener so .NET code can call onBehavior on it, and
 * carries Java calls into .NET implementations. The constructor checks the handle against the
 * interface class and keeps a global reference to the object's runtime class. OnBehavior resolves
 * the Java method ID on that class once and then calls it through JNI. Java-to-.NET calls reach
 * n_OnBehavior through the handler getter that the IBehaviorListener Register connector names.
 * Dispose releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors;
namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors
{
    [global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorListener", DoNotGenerateAcw=true)]
    internal partial class IBehaviorListenerInvoker : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorListener {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorListener", typeof (IBehaviorListenerInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global JNI reference to the wrapped object's runtime class. This instance owns it, and
        /// Dispose releases it.
        /// </summary>
        IntPtr class_ref;

        public static global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorListener? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorListener> (handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            // Validate runs inside the base constructor's argument list. A handle whose object
            // does not implement the Java interface therefore throws InvalidCastException, naming
            // its actual class, before any wrapper is built.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.mellevex.components.behaviors.BehaviorListener"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Zeroing the field after the delete means a second Dispose skips DeleteGlobalRef
            // instead of freeing the same reference twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IBehaviorListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference that is valid only within the current JNI
            // call. It is promoted to a global reference for the life of the wrapper, and the
            // local one is deleted so it does not take up a slot in the local reference table.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate? cb_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_;
#pragma warning disable 0169
        /// <summary>
        /// The delegate is created on the first request and reused after that. The cast fixes the
        /// native signature as an environment pointer, a this reference and one object reference,
        /// with no return value.
        /// </summary>
        static Delegate GetOnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_Handler ()
        {
            if (cb_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_ == null)
                cb_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_);
            return cb_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_;
        }

        /// <summary>
        /// Entry point for Java calls on a .NET-side listener. DoNotTransfer leaves ownership of
        /// both JNI references with the Java caller. A null behavior is passed on unchanged.
        /// </summary>
        static void n_OnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_ (IntPtr jnienv, IntPtr native__this, IntPtr native_behavior)
        {
            global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorListener? __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.Behavior? behavior = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.Behavior> (native_behavior, JniHandleOwnership.DoNotTransfer);
            __this.OnBehavior (behavior);
        }
#pragma warning restore 0169

        IntPtr id_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_;
        public unsafe void OnBehavior (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.Behavior? behavior)
        {
            // The method ID is looked up once per wrapper, against that wrapper's runtime class,
            // and reused on later calls.
            if (id_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_ == IntPtr.Zero)
                id_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_ = JNIEnv.GetMethodID (class_ref, "onBehavior", "(Lcom/salesforce/marketingcloud/mellevex/components/behaviors/Behavior;)V");
            // There is one JNI value slot per parameter in the Java signature, and behavior fills
            // slot 0.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (behavior);
            JNIEnv.CallVoidMethod (Handle, id_onBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_, __args);
        }

    }
}
