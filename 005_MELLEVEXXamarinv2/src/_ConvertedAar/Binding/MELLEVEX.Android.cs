/*
 * Lets C# code call Java classes for executors, module configuration, module-ready listening and
 * module state, and lets Java call back into C# overrides of those classes. Calls from C# go
 * through each type's static JniPeerMembers, which names the Java class and invokes a method by a
 * "name.signature" id. Returned Java references are wrapped or converted, and the wrapper takes
 * ownership of them. Calls from Java arrive at static n_ methods, whose delegates are built once
 * by handler methods named in Register attributes, and are then forwarded to the managed peer.
 * Invoker types stand in for the abstract classes and the listener interface when Java hands over
 * an object that has no managed subclass.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Util;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Utils
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.utils']/class[@name='SdkExecutors']"
    [global::Android.Runtime.Register("com/salesforce/marketingcloud/mellevex/components/utils/SdkExecutors", DoNotGenerateAcw = true)]
    public sealed class SdkExecutors : global::Java.Lang.Object
    {
        /// <summary>
        /// Binds this wrapper to the Java class named by the JNI path. The typeof argument lets the
        /// peer machinery map between that class and this managed type. Every call below resolves
        /// its method through this one instance.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/mellevex/components/utils/SdkExecutors", typeof(SdkExecutors));

        /// <summary>
        /// Exposes the JNI handle of the Java class resolved through _members, so other code in the
        /// assembly can refer to the class without an instance.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            // The base Java.Lang.Object uses this to invoke methods and create instances for this
            // type. It returns the shared static, so all instances use the same lookup tables.
            get { return _members; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            // Reports the Java class that this wrapper binds. The base object uses it together
            // with ThresholdType when it works out how an instance relates to the bound class.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            // Reports the managed type registered in _members, which is SdkExecutors itself.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when an existing Java object has to be wrapped. The transfer value says whether the
        /// wrapper takes over the given reference or leaves it to the caller.
        /// </summary>
        internal SdkExecutors(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.utils']/class[@name='SdkExecutors']/constructor[@name='SdkExecutors' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe SdkExecutors() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle at this point means the peer was already attached to a Java object.
            // Creating another one here would orphan it, so construction stops.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            // JNI signature of the Java no-argument constructor: no parameters and a void result.
            const string __id = "()V";
            // The three steps must stay in this order: create the Java object, attach its local
            // reference to this wrapper, then finish registration, which needs the handle set.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, this.GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.utils']/class[@name='SdkExecutors']/method[@name='getDiskIO' and count(parameter)=0]"
        public unsafe global::Java.Util.Concurrent.IExecutorService DiskIO
        {
            [global::Android.Runtime.Register("getDiskIO", "()Ljava/util/concurrent/ExecutorService;", "")]
            get
            {
                const string __id = "getDiskIO.()Ljava/util/concurrent/ExecutorService;";
                try {
                    // A nonvirtual call fits here because the class is sealed, so no managed
                    // override of getDiskIO can exist.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                    // TransferLocalRef hands the returned local reference to the wrapper, which
                    // releases it. GetObject returns an existing peer for that Java object if
                    // there is one, otherwise a new wrapper.
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutorService>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.utils']/class[@name='SdkExecutors']/method[@name='getNetworkIO' and count(parameter)=0]"
        public unsafe global::Java.Util.Concurrent.IExecutorService NetworkIO
        {
            [global::Android.Runtime.Register("getNetworkIO", "()Ljava/util/concurrent/ExecutorService;", "")]
            get
            {
                const string __id = "getNetworkIO.()Ljava/util/concurrent/ExecutorService;";
                try {
                    // Same path as DiskIO, but it reads getNetworkIO. The two getters are
                    // independent calls, and each one returns whatever executor the Java object
                    // hands back at that moment.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutorService>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }
    }
}

namespace Com.Salesforce.Marketingcloud.Mellevex.Modules.Cdp
{

    // Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.cdp']/class[@name='CdpModuleConfig']"
    [global::Android.Runtime.Register("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleConfig", DoNotGenerateAcw = true)]
    public abstract class CdpModuleConfig : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Mellevex.Modules.IConfig
    {
        /// <summary>
        /// The JNI class path and typeof(CdpModuleConfig) tie this abstract wrapper to its Java
        /// class. CdpModuleConfigInvoker keeps its own _members under the same path.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleConfig", typeof(CdpModuleConfig));

        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime and by the invoker to wrap an existing Java object without running
        /// the Java constructor.
        /// </summary>
        protected CdpModuleConfig(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.cdp']/class[@name='CdpModuleConfig']/constructor[@name='CdpModuleConfig' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe CdpModuleConfig(string moduleApplicationId) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when the peer is already attached, so the Java constructor runs only
            // for objects built from C#.
            if (Handle != IntPtr.Zero)
                return;

            // Converts the managed string to a Java String local reference. The finally block
            // deletes it whether or not construction succeeds.
            IntPtr native_moduleApplicationId = JNIEnv.NewString (moduleApplicationId);
            const string __id = "(Ljava/lang/String;)V";
            try
            {
                // One stack slot holds the single String argument. It lives only for this
                // constructor call, which is all the JNI call needs.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_moduleApplicationId);
                var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // FinishCreateInstance gets the same argument array, so any activation work after
                // construction sees the same constructor arguments.
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            }
            finally
            {
                // Releases only this method's local reference to the string. If the Java object
                // keeps the string, its own reference stays valid.
                JNIEnv.DeleteLocalRef (native_moduleApplicationId);
            }
        }

#pragma warning disable CS0649

        /// <summary>
        /// Caches the delegate for Java-to-C# calls of getModuleApplicationId. It stays null until
        /// a managed subclass's natives are registered.
        /// </summary>
        static Delegate? cb_getModuleApplicationId;
#pragma warning restore CS0649

        /// <summary>
        /// The Register attribute on ModuleApplicationId names this method. The runtime calls it
        /// when a managed subclass overrides the property. The delegate is created on the first
        /// call and reused after that.
        /// </summary>
        static Delegate GetGetModuleApplicationIdHandler ()
        {
            if (cb_getModuleApplicationId == null)
                cb_getModuleApplicationId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetModuleApplicationId));
            return cb_getModuleApplicationId;
        }

        /// <summary>
        /// Entry point when Java calls getModuleApplicationId on an object backed by a C# subclass.
        /// It looks up the managed peer, reads the possibly overridden property, and returns a new
        /// Java String local reference.
        /// </summary>
        static IntPtr n_GetModuleApplicationId (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer leaves the caller's reference with the JNI frame. The callback only
            // borrows it to find the peer.
            var __this = global::Java.Lang.Object.GetObject<CdpModuleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.ModuleApplicationId);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.cdp']/class[@name='CdpModuleConfig']/method[@name='getModuleApplicationId' and count(parameter)=0]"
        public virtual unsafe string ModuleApplicationId {
            // The third Register argument links this getter to GetGetModuleApplicationIdHandler,
            // which is how a C# override becomes visible to Java callers.
            [Register("getModuleApplicationId", "()Ljava/lang/String;", "GetGetModuleApplicationIdHandler")]
            get {
                const string __id = "getModuleApplicationId.()Ljava/lang/String;";
                try {
                    // Virtual dispatch means a Java subclass's override of getModuleApplicationId
                    // is the one that runs.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Converts the returned Java String to a managed string and releases the local
                    // reference, because of TransferLocalRef.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

#pragma warning disable CS0649

        /// <summary>
        /// Delegate cache for Java calls of getModuleIdentifier. It follows the same lazy pattern
        /// as cb_getModuleApplicationId.
        /// </summary>
        static Delegate? cb_getModuleIdentifier;
#pragma warning restore CS0649

        static Delegate GetGetModuleIdentifierHandler ()
        {
            if (cb_getModuleIdentifier == null)
                cb_getModuleIdentifier = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetModuleIdentifier));
            return cb_getModuleIdentifier;
        }

        /// <summary>
        /// Java-to-C# path for getModuleIdentifier. The managed ModuleIdentifier wrapper is turned
        /// back into a local JNI reference that Java receives as the return value.
        /// </summary>
        static IntPtr n_GetModuleIdentifier (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<CdpModuleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.ModuleIdentifier);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.cdp']/class[@name='CdpModuleConfig']/method[@name='getModuleIdentifier' and count(parameter)=0]"
        public virtual unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Modules.ModuleIdentifier ModuleIdentifier
        {
            [global::Android.Runtime.Register("getModuleIdentifier", "()Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;", "GetGetModuleIdentifierHandler")]
            get
            {
                const string __id = "getModuleIdentifier.()Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;";
                try {
                    // The call is virtual, so Java-side overrides apply.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // The ! suppresses the nullable warning only and adds no runtime check. The
                    // wrapper owns the returned local reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.ModuleIdentifier>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }
        }

#pragma warning disable CS0649

        /// <summary>
        /// Delegate cache for Java calls of getVersion.
        /// </summary>
        static Delegate? cb_getVersion;
#pragma warning restore CS0649

        /// <summary>
        /// Builds the delegate with an int-returning signature (_PP_I), unlike the object-returning
        /// handlers above.
        /// </summary>
        static Delegate GetGetVersionHandler ()
        {
            if (cb_getVersion == null)
                cb_getVersion = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetVersion));
            return cb_getVersion;
        }

        /// <summary>
        /// Returns the managed Version as a JNI int directly, so there is no reference to create or
        /// release.
        /// </summary>
        static int n_GetVersion (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<CdpModuleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Version;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.cdp']/class[@name='CdpModuleConfig']/method[@name='getVersion' and count(parameter)=0]"
        public virtual unsafe int Version {
            [Register("getVersion", "()I", "GetGetVersionHandler")]
            get {
                const string __id = "getVersion.()I";
                try {
                    // Reads a primitive int through virtual dispatch. Nothing is wrapped, so there
                    // is no ownership to transfer.
                    return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                } finally {
                }
            }
        }

#pragma warning disable CS0649

        /// <summary>
        /// Delegate cache for Java calls of init with a context, components and listener.
        /// </summary>
        static Delegate? cb_init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_;
#pragma warning restore CS0649

        /// <summary>
        /// Named by the Register attribute on Init, so it is used for C# subclasses that implement
        /// Init.
        /// </summary>
        static Delegate GetInit_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_Handler ()
        {
            if (cb_init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_ == null)
                cb_init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_Init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_));
            return cb_init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_;
        }

        /// <summary>
        /// Receives Java's call to init on a C#-backed object and unwraps each of the three
        /// argument handles. A null Java argument arrives as a null managed value, which the
        /// nullable parameters allow.
        /// </summary>
        static void n_Init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_components, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<CdpModuleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            var components = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.MelleVexComponents> (native_components, JniHandleOwnership.DoNotTransfer);
            // The listener is fetched as the interface type. If its Java object has no managed
            // peer, GetObject wraps it in an invoker for that interface.
            var listener = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleReadyListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.Init (context, components, listener);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.cdp']/class[@name='CdpModuleConfig']/method[@name='init' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.salesforce.marketingcloud.mellevex.MelleVexComponents'] and parameter[3][@type='com.salesforce.marketingcloud.mellevex.modules.ModuleReadyListener']]"
        [global::Android.Runtime.Register("init", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/mellevex/MelleVexComponents;Lcom/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener;)V", "GetInit_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_Handler")]
        public abstract void Init(global::Android.Content.Context? context, global::Com.Salesforce.Marketingcloud.Mellevex.MelleVexComponents? components, global::Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleReadyListener? listener);
    }

    /// <summary>
    /// Registered under the same Java class as CdpModuleConfig. The runtime can then create this
    /// concrete type when Java passes an instance whose class has no managed subclass.
    /// </summary>
    [global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleConfig", DoNotGenerateAcw=true)]
    internal class CdpModuleConfigInvoker : CdpModuleConfig {

        /// <summary>
        /// The only way to build this invoker. It wraps an existing Java object and never runs the
        /// Java constructor.
        /// </summary>
        public CdpModuleConfigInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        /// <summary>
        /// Uses typeof(CdpModuleConfigInvoker), so ThresholdType reports the invoker rather than
        /// the abstract base.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleConfig", typeof (CdpModuleConfigInvoker));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.cdp']/class[@name='CdpModuleConfig']/method[@name='init' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.salesforce.marketingcloud.mellevex.MelleVexComponents'] and parameter[3][@type='com.salesforce.marketingcloud.mellevex.modules.ModuleReadyListener']]"
        [global::Android.Runtime.Register("init", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/mellevex/MelleVexComponents;Lcom/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener;)V", "GetInit_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_Handler")]
        public override unsafe void Init (global::Android.Content.Context? context, global::Com.Salesforce.Marketingcloud.Mellevex.MelleVexComponents? components, global::Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleReadyListener? listener)
        {
            // The id combines the Java method name and its JNI signature, which is how _members
            // finds the method.
            const string __id = "init.(Landroid/content/Context;Lcom/salesforce/marketingcloud/mellevex/MelleVexComponents;Lcom/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener;)V";

            try {
                // Three slots, filled in signature order: context, components, listener.
                // Reordering them would send mismatched arguments to Java.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // A null managed argument is passed as IntPtr.Zero, which Java receives as null.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((components == null) ? IntPtr.Zero : ((global::Java.Lang.Object) components).Handle);
                __args [2] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                // Runs the Java implementation of the abstract init on this object through normal
                // dispatch.
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // Keeps the three managed wrappers reachable until the call returns, so their Java
                // references are not released while Java is still using the handles.
                global::System.GC.KeepAlive (context);
                global::System.GC.KeepAlive (components);
                global::System.GC.KeepAlive (listener);
            }
        }

    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.cdp']/interface[@name='CdpModuleReadyListener']"
    [Register ("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleReadyListener", DoNotGenerateAcw=true)]
    internal class ICdpModuleReadyListenerInvoker : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Cdp.ICdpModuleReadyListener {
        /// <summary>
        /// Binds this invoker to the Java interface. java_class_ref below is resolved through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleReadyListener", typeof (ICdpModuleReadyListenerInvoker));

        /// <summary>
        /// Handle of the interface's own Java class. Validate uses it for the type check, while the
        /// instance field class_ref holds the object's concrete class.
        /// </summary>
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
            // Returns the per-instance runtime class instead of the interface class, so it refers
            // to the Java object's real type.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference to the wrapped object's concrete Java class. This instance owns it: the
        /// constructor creates it and Dispose releases it.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Hides the inherited GetObject. It returns an existing peer for the handle or a wrapper
        /// typed as the listener interface.
        /// </summary>
        public static new ICdpModuleReadyListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<ICdpModuleReadyListener> (handle, transfer);
        }

        /// <summary>
        /// Runs as the base constructor's argument, so an incompatible handle is rejected before
        /// the wrapper takes the reference. For example, a handle to a java.lang.String throws
        /// InvalidCastException naming java.lang.String and the listener class.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.mellevex.modules.cdp.CdpModuleReadyListener"));
            return handle;
        }

        /// <summary>
        /// Releases the class global reference before base disposal. Zeroing the field makes a
        /// second Dispose skip the delete instead of freeing it twice.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if  (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Validate has already confirmed the type. The body records the object's concrete class
        /// for the method lookups below.
        /// </summary>
        public ICdpModuleReadyListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass yields a local reference, which is valid only in the current JNI
            // frame. It is promoted to a global reference and the local one is deleted right away.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Delegate cache for Java calls of ready with a CdpModuleInterface argument. This overload
        /// is kept apart from the ModuleInterface one because the JNI signatures differ.
        /// </summary>
        static Delegate? cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_;

        static Delegate GetReady_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_Handler ()
        {
            if (cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_ == null)
                cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Ready_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_));
            return cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_;
        }

        /// <summary>
        /// Java-to-C# path for the CdpModuleInterface overload. It unwraps the module and calls the
        /// interface's Ready on the managed listener.
        /// </summary>
        static void n_Ready_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_module)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Cdp.ICdpModuleReadyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var module = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Cdp.CdpModuleInterface> (native_module, JniHandleOwnership.DoNotTransfer);
            __this.Ready (module);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.cdp']/interface[@name='CdpModuleReadyListener']/method[@name='ready' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.modules.cdp.CdpModuleInterface']]"
        public unsafe void Ready (global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Cdp.CdpModuleInterface? module)
        {
            // Looks up the method ID on the object's own class the first time it is needed, then
            // caches it in this instance's field.
            if (id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_ == IntPtr.Zero)
                id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_ = JNIEnv.GetMethodID (class_ref, "ready", "(Lcom/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleInterface;)V");
            // This path calls JNIEnv directly with JValue arguments instead of going through
            // _members, so the call is made against this object's handle.
            JValue* __args = stackalloc JValue [1];
            // A null module becomes IntPtr.Zero, which Java receives as null.
            __args [0] = new JValue (module == null ? IntPtr.Zero : ((global::Java.Lang.Object) module).Handle);
            JNIEnv.CallVoidMethod  (Handle, id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_, __args);
        }

        /// <summary>
        /// Per-instance cache of the ready(CdpModuleInterface) method ID. It stays zero until the
        /// first call.
        /// </summary>
        IntPtr id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_;
        /// <summary>
        /// Delegate cache for the ready overload that takes the base ModuleInterface, which this
        /// listener also implements through IModuleReadyListener.
        /// </summary>
        static Delegate? cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_;

        static Delegate GetReady_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_Handler ()
        {
            if (cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_ == null)
                cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_));
            return cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_;
        }

        /// <summary>
        /// The cast to IModuleReadyListener chooses the base-interface Ready, so the
        /// IModuleInterface argument reaches that overload and not the CdpModuleInterface one.
        /// </summary>
        static void n_Ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_module)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Cdp.ICdpModuleReadyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var module = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleInterface> (native_module, JniHandleOwnership.DoNotTransfer);
            ((global::Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleReadyListener) __this).Ready (module);
        }

        /// <summary>
        /// Cached method ID for ready(ModuleInterface), kept separate from the other overload's ID
        /// because the signatures differ.
        /// </summary>
        IntPtr id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.cdp']/interface[@name='CdpModuleReadyListener']/method[@name='ready' and count(parameter)=1 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.modules.ModuleInterface']]"
        public unsafe void Ready (global::Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleInterface? module)
        {
            // Same lazy lookup as the other Ready overload, but keyed to the ModuleInterface
            // signature. The two IDs never mix.
            if (id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_ == IntPtr.Zero)
                id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_ = JNIEnv.GetMethodID (class_ref, "ready", "(Lcom/salesforce/marketingcloud/mellevex/modules/ModuleInterface;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (module == null ? IntPtr.Zero : ((global::Java.Lang.Object) module).Handle);
            JNIEnv.CallVoidMethod  (Handle, id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_, __args);
        }

    }

    // Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.cdp']/class[@name='CdpModuleInterface']"
    [global::Android.Runtime.Register("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleInterface", DoNotGenerateAcw = true)]
    public abstract class CdpModuleInterface : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleInterface
    {
        /// <summary>
        /// Binds this abstract wrapper to its Java class. The invoker further down uses the same
        /// JNI path with its own managed type.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleInterface", typeof(CdpModuleInterface));

        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object. The runtime and CdpModuleInterfaceInvoker rely on it.
        /// </summary>
        protected CdpModuleInterface(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.cdp']/class[@name='CdpModuleInterface']/constructor[@name='CdpModuleInterface' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe CdpModuleInterface() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a peer is already attached, so the Java no-argument constructor
            // runs only for objects created from C#.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "()V";
            // Create, attach, then finish: the same required order as the other public
            // constructors.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

#pragma warning disable CS0649

        /// <summary>
        /// Delegate cache for Java calls of getModuleIdentity on C#-backed instances.
        /// </summary>
        static Delegate? cb_getModuleIdentity;
#pragma warning restore CS0649

        static Delegate GetGetModuleIdentityHandler ()
        {
            if (cb_getModuleIdentity == null)
                cb_getModuleIdentity = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetModuleIdentity));
            return cb_getModuleIdentity;
        }

        /// <summary>
        /// Returns the managed ModuleIdentity as a new local JNI reference, which Java receives as
        /// the getter's result.
        /// </summary>
        static IntPtr n_GetModuleIdentity (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<CdpModuleInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.ModuleIdentity);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.cdp']/class[@name='CdpModuleInterface']/method[@name='getModuleIdentity' and count(parameter)=0]"
        public abstract global::Com.Salesforce.Marketingcloud.Mellevex.Components.Identity.ModuleIdentity ModuleIdentity {
            // The Register attribute on the abstract getter links it to
            // GetGetModuleIdentityHandler, so any C# override is exposed to Java.
            [Register("getModuleIdentity", "()Lcom/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity;", "GetGetModuleIdentityHandler")]
            get;
        }

#pragma warning disable CS0649

        /// <summary>
        /// Delegate cache for Java calls of getState.
        /// </summary>
        static Delegate? cb_getState;
#pragma warning restore CS0649

        static Delegate GetGetStateHandler ()
        {
            if (cb_getState == null)
                cb_getState = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetState));
            return cb_getState;
        }

        /// <summary>
        /// Java-to-C# path for getState. The managed JSONObject wrapper is converted to a local
        /// reference for Java.
        /// </summary>
        static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<CdpModuleInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.State);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.cdp']/class[@name='CdpModuleInterface']/method[@name='getState' and count(parameter)=0]"
        public abstract global::Org.Json.JSONObject State {
            // Abstract in C#. Subclasses supply the state, and the invoker reads it from Java.
            [Register("getState", "()Lorg/json/JSONObject;", "GetGetStateHandler")]
            get;
        }
    }

    /// <summary>
    /// Shares the CdpModuleInterface Java class registration, so Java instances with no managed
    /// subclass are wrapped as this concrete invoker.
    /// </summary>
    [global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleInterface", DoNotGenerateAcw=true)]
    internal class CdpModuleInterfaceInvoker : CdpModuleInterface {

        public CdpModuleInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        /// <summary>
        /// Uses typeof(CdpModuleInterfaceInvoker), so ThresholdType identifies the invoker.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleInterface", typeof (CdpModuleInterfaceInvoker));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.cdp']/class[@name='CdpModuleInterface']/method[@name='getModuleIdentity' and count(parameter)=0]"
        public override unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Identity.ModuleIdentity ModuleIdentity {
            [global::Android.Runtime.Register("getModuleIdentity", "()Lcom/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity;", "GetGetModuleIdentityHandler")]
            get {
                const string __id = "getModuleIdentity.()Lcom/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity;";
                try {
                    // Calls the abstract Java getter, so the Java object's own implementation
                    // supplies the identity.
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                    // Takes ownership of the returned local reference. The ! adds no check, so a
                    // null from Java still comes back as null.
                    return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Identity.ModuleIdentity>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.cdp']/class[@name='CdpModuleInterface']/method[@name='getState' and count(parameter)=0]"
        public override unsafe global::Org.Json.JSONObject State {
            [global::Android.Runtime.Register("getState", "()Lorg/json/JSONObject;", "GetGetStateHandler")]
            get {
                const string __id = "getState.()Lorg/json/JSONObject;";
                try {
                    // Reads the Java object's current state, and each access makes a fresh JNI
                    // call.
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                    // Wraps the returned org.json.JSONObject, and the wrapper releases the local
                    // reference because of TransferLocalRef.
                    return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }
        }

    }
}
