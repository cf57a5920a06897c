/*
 * Wraps a Java BehaviorManager so .NET code can call registerForBehaviors and
 * unregisterForAllBehaviors through JNI, and lets Java call a .NET implementation of
 * IBehaviorManager. The constructor checks that the handle's object implements the Java interface,
 * then holds a global reference to its runtime class. Each outgoing method resolves its Java
 * method ID against that class on first use, fills a stack array of JNI values in signature order
 * and makes a void call. Incoming calls arrive through static n_ methods, which unwrap the Java
 * arguments and call the managed implementation. The handler getters named in the interface's
 * Register connectors lead to these methods. Dispose frees the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Runtime.Versioning;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors
{
    [global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorManager", DoNotGenerateAcw=true)]
    internal partial class IBehaviorManagerInvoker : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorManager {
        /// <summary>
        /// Static peer metadata for the Java interface. java_class_ref exposes its class handle for
        /// the instance check in Validate.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorManager", typeof (IBehaviorManagerInvoker));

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
            // Returns the instance's runtime class captured in the constructor. The value is zero
            // once Dispose has run.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global JNI reference owned by this wrapper. The constructor sets it once, and Dispose
        /// releases it.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// The transfer flag tells the runtime whether ownership of the handle passes to the
        /// returned wrapper.
        /// </summary>
        public static global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorManager GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorManager> (handle, transfer)!;
        }

        static IntPtr Validate (IntPtr handle)
        {
            // Validate is called from the base constructor argument, so an object of the wrong
            // type fails with InvalidCastException, naming its real class, before any wrapper
            // state exists.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.mellevex.components.behaviors.BehaviorManager"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // The guard and the reset make Dispose repeatable without deleting the same global
            // reference twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IBehaviorManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // The class handle from GetObjectClass is a local reference valid only within this JNI
            // frame. It is turned into a global one, and the local copy is freed right away.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate? cb_registerForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds and caches the delegate that the Java side binds for registerForBehaviors.
        /// The cast to _JniMarshal_PPLL_V matches n_RegisterForBehaviors, which takes the
        /// environment, this and two object references and returns nothing.
        /// </summary>
        static Delegate GetRegisterForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_Handler ()
        {
            if (cb_registerForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_ == null)
                cb_registerForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RegisterForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_);
            return cb_registerForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_;
        }

        /// <summary>
        /// Receives a Java call on a .NET-implemented manager. DoNotTransfer is used because the
        /// caller keeps ownership of all three references. The enum set and the listener are
        /// wrapped as managed peers, and either may be null.
        /// </summary>
        static void n_RegisterForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_behaviorTypes, IntPtr native_listener)
        {
            global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorManager? __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            Java.Util.EnumSet? behaviorTypes = global::Java.Lang.Object.GetObject<global::Java.Util.EnumSet> (native_behaviorTypes, JniHandleOwnership.DoNotTransfer);
            global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorListener? listener = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.RegisterForBehaviors (behaviorTypes, listener);
        }
#pragma warning restore 0169

        IntPtr id_registerForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_;
        public unsafe void RegisterForBehaviors (Java.Util.EnumSet? behaviorTypes, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorListener? listener)
        {
            // The method ID is cached per wrapper after the first lookup against the runtime
            // class. The name and signature strings must match the Java method exactly, or
            // GetMethodID finds no method.
            if (id_registerForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_ == IntPtr.Zero)
                id_registerForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_ = JNIEnv.GetMethodID (class_ref, "registerForBehaviors", "(Ljava/util/EnumSet;Lcom/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorListener;)V");
            // There are two slots in signature order. For example, registering a listener for an
            // EnumSet of behavior types puts the set in slot 0 and the listener in slot 1,
            // matching (Ljava/util/EnumSet;L...BehaviorListener;)V. Swapping them would hand Java
            // arguments of the wrong types.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (behaviorTypes);
            __args [1] = new JValue (listener);
            // CallVoidMethod dispatches virtually on the wrapped object, so the Java
            // implementation's own registerForBehaviors runs.
            JNIEnv.CallVoidMethod (Handle, id_registerForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_, __args);
        }

        static Delegate? cb_unregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_;
#pragma warning disable 0169
        /// <summary>
        /// Uses the same lazy caching as the register handler, with a delegate type for the single
        /// listener reference.
        /// </summary>
        static Delegate GetUnregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_Handler ()
        {
            if (cb_unregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_ == null)
                cb_unregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UnregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_);
            return cb_unregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_;
        }

        /// <summary>
        /// Unwraps the listener without taking ownership and forwards it to the managed
        /// UnregisterForAllBehaviors. A null listener is passed through as null.
        /// </summary>
        static void n_UnregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorManager? __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorListener? listener = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.UnregisterForAllBehaviors (listener);
        }
#pragma warning restore 0169

        IntPtr id_unregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_;
        public unsafe void UnregisterForAllBehaviors (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorListener? listener)
        {
            if (id_unregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_ == IntPtr.Zero)
                id_unregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_ = JNIEnv.GetMethodID (class_ref, "unregisterForAllBehaviors", "(Lcom/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorListener;)V");
            // There is one slot, holding the listener, because the JNI signature takes a single
            // BehaviorListener argument.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (listener);
            JNIEnv.CallVoidMethod (Handle, id_unregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_, __args);
        }

    }
}
