/*
 * Lets managed code use and subclass a Java logging class through JNI. Property accessors and the
 * d, e and w log methods turn their arguments into JNI values and call the Java method through the
 * shared _members table. Each overridable member also has a static n_ callback and a cached
 * delegate, so Java calls on a managed subclass reach its overrides. Local references made for
 * strings and lists are deleted in finally blocks, and GC.KeepAlive keeps managed wrappers alive
 * until each Java call returns. The nested Companion wraps the Kotlin companion object of the same
 * Java class.
 */
using Java.Interop;
using System;
using Android.Runtime;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Logging
{
    /// <summary>
    /// DoNotGenerateAcw=true binds this type to the existing Java class of that name, so no
    /// separate Android callable wrapper is emitted for it.
    /// </summary>
    [global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/logging/Logger", DoNotGenerateAcw=true)]
    public abstract class Logger : global::Java.Lang.Object
    {
        /// <summary>
        /// Returns the JNI class handle resolved by the static _members table, which is the same
        /// value ThresholdClass returns.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Points the Java.Lang.Object base at this class's peer table, so instance calls resolve
        /// their method IDs against the Java Logger class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, this marks Logger as the class where managed-to-Java
        /// dispatch is decided for this peer.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists; transfer states whether
        /// this wrapper takes over the incoming reference.
        /// </summary>
        protected Logger(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Passes a zero handle to the base so that no Java object is created yet.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe Logger() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already set when the runtime built the Java object first and is only
            // attaching this managed peer, so creating another instance here would orphan one of
            // them.
            if (Handle != IntPtr.Zero)
                return;

            // GetType() is passed so a managed subclass is instantiated as its own Java type, not
            // as the abstract base.
            var __ret = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The handle is stored before FinishCreateInstance runs the Java constructor, so
            // callbacks made during construction can find this peer.
            SetHandle(__ret.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Holds the delegate over n_GetListener; it stays null until the runtime first asks for
        /// the getListener handler.
        /// </summary>
        private static Delegate? cb_getListener;

        /// <summary>
        /// Named in the getter's Register attribute, so the runtime calls it when it registers a
        /// native getListener for a managed subclass. Caching the delegate in a static field keeps
        /// the function pointer given to Java reachable and avoids building a new delegate on every
        /// registration.
        /// </summary>
        private static Delegate GetGetListenerHandler()
        {
            if (cb_getListener == null)
                cb_getListener = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetListener));
            return cb_getListener;
        }
        
        /// <summary>
        /// Entry point when Java calls getListener on a managed subclass. It finds the managed peer
        /// without taking over Java's reference, reads the possibly overridden Listener, and
        /// returns it as a new local reference. A null listener becomes a zero handle.
        /// </summary>
        private static IntPtr n_GetListener(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.Logger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.Listener);
        }

        private static Delegate? cb_setListener_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogListener_;

        private static Delegate GetSetListener_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogListener_Handler()
        {
            if (cb_setListener_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogListener_ == null)
                cb_setListener_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetListener_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogListener_));
            return cb_setListener_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogListener_;
        }
        
        private static void n_SetListener_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            var __this = GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.Logger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // If Java passes null, GetObject yields null, and the ! only silences the nullable
            // warning, so an override can receive null.
            var value = GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.ILogListener>(native_value, JniHandleOwnership.DoNotTransfer)!;
            __this.Listener = value;
        }

        /// <summary>
        /// The getter calls Java's getListener and wraps the returned local reference with
        /// TransferLocalRef, which releases that reference after wrapping. The result may be null.
        /// The setter casts the value to Java.Lang.Object to take its handle, so a listener must be
        /// a Java-backed object or the cast throws.
        /// </summary>
        public virtual unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.ILogListener? Listener {
            [Register("getListener", "()Lcom/salesforce/marketingcloud/mellevex/components/logging/LogListener;", "GetGetListenerHandler")]
            get {
                const string __id = "getListener.()Lcom/salesforce/marketingcloud/mellevex/components/logging/LogListener;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.ILogListener>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setListener", "(Lcom/salesforce/marketingcloud/mellevex/components/logging/LogListener;)V", "GetSetListener_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogListener_Handler")]
            set {
                const string __id = "setListener.(Lcom/salesforce/marketingcloud/mellevex/components/logging/LogListener;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null listener is sent as a zero handle, which clears the listener on the
                    // Java side.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // The JNI call uses only the raw handle, so without this the wrapper could be
                    // collected and its handle released before Java finishes using it.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Cached delegate over n_GetLogLevel, following the same lazy pattern as cb_getListener.
        /// </summary>
        private static Delegate? cb_getLogLevel;

        private static Delegate GetGetLogLevelHandler()
        {
            if (cb_getLogLevel == null)
                cb_getLogLevel = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetLogLevel));
            return cb_getLogLevel;
        }
        
        /// <summary>
        /// Java-to-managed path for getLogLevel on a subclass; the level object goes back to Java
        /// as a new local reference.
        /// </summary>
        private static IntPtr n_GetLogLevel(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.Logger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.LogLevel);
        }

        private static Delegate? cb_setLogLevel_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_;

        private static Delegate GetSetLogLevel_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_Handler()
        {
            if (cb_setLogLevel_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_ == null)
                cb_setLogLevel_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetLogLevel_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_));
            return cb_setLogLevel_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_;
        }
        
        private static void n_SetLogLevel_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_(IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            var __this = GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.Logger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The level comes back as a Java object wrapper, not a .NET enum.
            var value = GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.LogLevel>(native_value, JniHandleOwnership.DoNotTransfer)!;
            __this.LogLevel = value;
        }

        /// <summary>
        /// Unlike Listener, the getter asserts a non-null result with !, so a null level returned
        /// by Java reaches callers as null despite the non-nullable type. The setter accepts null
        /// and passes a zero handle.
        /// </summary>
        public virtual unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.LogLevel LogLevel {
            [Register("getLogLevel", "()Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;", "GetGetLogLevelHandler")]
            get {
                const string __id = "getLogLevel.()Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.LogLevel>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            [Register("setLogLevel", "(Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;)V", "GetSetLogLevel_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_Handler")]
            set {
                const string __id = "setLogLevel.(Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the level wrapper alive until setLogLevel returns, as in the Listener
                    // setter.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the getRedactedValues callback.
        /// </summary>
        private static Delegate? cb_getRedactedValues;

        private static Delegate GetGetRedactedValuesHandler()
        {
            if (cb_getRedactedValues == null)
                cb_getRedactedValues = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetRedactedValues));
            return cb_getRedactedValues;
        }
        
        /// <summary>
        /// JavaList&lt;string&gt;.ToLocalJniHandle turns the managed IList&lt;string&gt; returned
        /// by the override into a local reference to a java.util.List for Java to read.
        /// </summary>
        private static IntPtr n_GetRedactedValues(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.Logger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JavaList<string>.ToLocalJniHandle(__this.RedactedValues);
        }

        private static Delegate? cb_setRedactedValues_Ljava_util_List_;

        private static Delegate GetSetRedactedValues_Ljava_util_List_Handler()
        {
            if (cb_setRedactedValues_Ljava_util_List_ == null)
                cb_setRedactedValues_Ljava_util_List_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetRedactedValues_Ljava_util_List_));
            return cb_setRedactedValues_Ljava_util_List_;
        }
        
        /// <summary>
        /// FromJniHandle with DoNotTransfer wraps the Java list without taking over the reference
        /// that Java owns for this call.
        /// </summary>
        private static void n_SetRedactedValues_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            var __this = GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.Logger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var value = global::Android.Runtime.JavaList<string>.FromJniHandle(native_value, JniHandleOwnership.DoNotTransfer)!;
            __this.RedactedValues = value;
        }
        
        /// <summary>
        /// The getter hands back the Java list as a JavaList&lt;string&gt;, taking over the
        /// returned local reference. The setter builds a new local list reference, which it must
        /// delete itself. The Listener setter differs because it passes an existing object handle
        /// and deletes nothing.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<string> RedactedValues {
            [Register("getRedactedValues", "()Ljava/util/List;", "GetGetRedactedValuesHandler")]
            get {
                const string __id = "getRedactedValues.()Ljava/util/List;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Android.Runtime.JavaList<string>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            [Register("setRedactedValues", "(Ljava/util/List;)V", "GetSetRedactedValues_Ljava_util_List_Handler")]
            set {
                const string __id = "setRedactedValues.(Ljava/util/List;)V";
                IntPtr native_value = global::Android.Runtime.JavaList<string>.ToLocalJniHandle(value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Deleting the local reference in finally keeps local references from building
                    // up on long-running threads, even when the Java call throws.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// The empty connector and InvokeNonvirtualObjectMethod mean managed subclasses cannot
        /// override this method, and the Java implementation always runs. The tag becomes a new
        /// Java string whose local reference is deleted in finally. The returned Java string is
        /// copied to .NET and its local reference released through TransferLocalRef.
        /// </summary>
        [Register("createTag", "(Ljava/lang/String;)Ljava/lang/String;", "")]
        public unsafe string CreateTag(string tag)
        {
            IntPtr native_tag = JNIEnv.NewString(tag);
            const string __id = "createTag.(Ljava/lang/String;)Ljava/lang/String;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_tag);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                JNIEnv.DeleteLocalRef(native_tag);
            }
        }

        /// <summary>
        /// Overload that takes a Kotlin class reference instead of a string; a null clazz is passed
        /// as a zero handle. Nothing is allocated here that needs deleting, so finally only keeps
        /// clazz alive.
        /// </summary>
        [Register("createTag", "(Lkotlin/reflect/KClass;)Ljava/lang/String;", "")]
        public unsafe string CreateTag(global::Kotlin.Reflect.IKClass clazz)
        {
            const string __id = "createTag.(Lkotlin/reflect/KClass;)Ljava/lang/String;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                GC.KeepAlive (clazz);
            }
        }

        /// <summary>
        /// Cached delegate for the three-argument d overload; _JniMarshal_PPLLL_V matches the
        /// JNIEnv pointer, this, and three object arguments with a void result.
        /// </summary>
        private static Delegate? cb_d_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_;

        private static Delegate GetD_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_Handler()
        {
            if (cb_d_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_ == null)
                cb_d_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(n_D_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_));
            return cb_d_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_;
        }
        
        /// <summary>
        /// Java-to-managed path for the three-argument d: it unwraps the tag string, the Throwable
        /// and the Function0 without owning their references, then calls the possibly overridden D.
        /// </summary>
        private static void n_D_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_(IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_throwable, IntPtr native_lazyMsg)
        {
            var __this = GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.Logger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var tag = JNIEnv.GetString(native_tag, JniHandleOwnership.DoNotTransfer)!;
            var throwable = GetObject<global::Java.Lang.Throwable>(native_throwable, JniHandleOwnership.DoNotTransfer)!;
            var lazyMsg = GetObject<global::Kotlin.Jvm.Functions.IFunction0>(native_lazyMsg, JniHandleOwnership.DoNotTransfer)!;
            __this.D(tag, throwable, lazyMsg);
        }

        /// <summary>
        /// The message is passed as a Kotlin Function0 instead of a string, and this wrapper only
        /// forwards it without invoking it. The tag is copied into a new Java string that finally
        /// deletes. A null throwable or lazyMsg becomes a zero handle, and both are kept alive
        /// until the call returns.
        /// </summary>
        [Register("d", "(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V", "GetD_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_Handler")]
        public virtual unsafe void D(string tag, global::Java.Lang.Throwable throwable, global::Kotlin.Jvm.Functions.IFunction0 lazyMsg)
        {
            IntPtr native_tag = JNIEnv.NewString(tag);
            const string __id = "d.(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_tag);
                __args [1] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : throwable.Handle);
                __args [2] = new JniArgumentValue ((lazyMsg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lazyMsg).Handle);
                // InvokeVirtualVoidMethod dispatches non-virtually when this is a managed
                // subclass, so base.D called from an override reaches the Java code instead of
                // looping back into the override.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef(native_tag);
                GC.KeepAlive (throwable);
                GC.KeepAlive (lazyMsg);
            }
        }

        /// <summary>
        /// Cached delegate for the two-argument d overload; _JniMarshal_PPLL_V takes two object
        /// arguments.
        /// </summary>
        private static Delegate? cb_d_Ljava_lang_String_Lkotlin_jvm_functions_Function0_;

        private static Delegate GetD_Ljava_lang_String_Lkotlin_jvm_functions_Function0_Handler()
        {
            if (cb_d_Ljava_lang_String_Lkotlin_jvm_functions_Function0_ == null)
                cb_d_Ljava_lang_String_Lkotlin_jvm_functions_Function0_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_D_Ljava_lang_String_Lkotlin_jvm_functions_Function0_));
            return cb_d_Ljava_lang_String_Lkotlin_jvm_functions_Function0_;
        }
        
        /// <summary>
        /// Same unwrapping as the three-argument callback, without the Throwable.
        /// </summary>
        private static void n_D_Ljava_lang_String_Lkotlin_jvm_functions_Function0_(IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_lazyMsg)
        {
            var __this = GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.Logger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var tag = JNIEnv.GetString(native_tag, JniHandleOwnership.DoNotTransfer)!;
            var lazyMsg = GetObject<global::Kotlin.Jvm.Functions.IFunction0>(native_lazyMsg, JniHandleOwnership.DoNotTransfer)!;
            __this.D(tag, lazyMsg);
        }

        /// <summary>
        /// Two-argument d: same marshalling as the overload with a Throwable, using a two-slot
        /// argument block.
        /// </summary>
        [Register("d", "(Ljava/lang/String;Lkotlin/jvm/functions/Function0;)V", "GetD_Ljava_lang_String_Lkotlin_jvm_functions_Function0_Handler")]
        public virtual unsafe void D(string tag, global::Kotlin.Jvm.Functions.IFunction0 lazyMsg)
        {
            IntPtr native_tag = JNIEnv.NewString(tag);
            const string __id = "d.(Ljava/lang/String;Lkotlin/jvm/functions/Function0;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_tag);
                __args [1] = new JniArgumentValue ((lazyMsg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lazyMsg).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef(native_tag);
                GC.KeepAlive (lazyMsg);
            }
        }

        /// <summary>
        /// Cached delegate for e with a Throwable; the pattern is the same as the d handlers, so a
        /// signature change must update the cache field, the getter and the Register attribute
        /// together.
        /// </summary>
        private static Delegate? cb_e_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_;

        private static Delegate GetE_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_Handler()
        {
            if (cb_e_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_ == null)
                cb_e_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(n_E_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_));
            return cb_e_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_;
        }
        
        /// <summary>
        /// Java calls of e on a managed subclass arrive here and are forwarded to the overridden E.
        /// </summary>
        private static void n_E_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_(IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_throwable, IntPtr native_lazyMsg)
        {
            var __this = GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.Logger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var tag = JNIEnv.GetString(native_tag, JniHandleOwnership.DoNotTransfer)!;
            var throwable = GetObject<global::Java.Lang.Throwable>(native_throwable, JniHandleOwnership.DoNotTransfer)!;
            var lazyMsg = GetObject<global::Kotlin.Jvm.Functions.IFunction0>(native_lazyMsg, JniHandleOwnership.DoNotTransfer)!;
            __this.E(tag, throwable, lazyMsg);
        }

        /// <summary>
        /// The e overload with a Throwable. Argument order in __args must match the JNI signature
        /// exactly: tag, then throwable, then lazyMsg. Swapping them would pass the wrong object
        /// types to Java.
        /// </summary>
        [Register("e", "(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V", "GetE_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_Handler")]
        public virtual unsafe void E(string tag, global::Java.Lang.Throwable throwable, global::Kotlin.Jvm.Functions.IFunction0 lazyMsg)
        {
            IntPtr native_tag = JNIEnv.NewString(tag);
            const string __id = "e.(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_tag);
                __args [1] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : throwable.Handle);
                __args [2] = new JniArgumentValue ((lazyMsg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lazyMsg).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef(native_tag);
                GC.KeepAlive (throwable);
                GC.KeepAlive (lazyMsg);
            }
        }

        /// <summary>
        /// Cached delegate for the two-argument e overload.
        /// </summary>
        private static Delegate? cb_e_Ljava_lang_String_Lkotlin_jvm_functions_Function0_;

        private static Delegate GetE_Ljava_lang_String_Lkotlin_jvm_functions_Function0_Handler()
        {
            if (cb_e_Ljava_lang_String_Lkotlin_jvm_functions_Function0_ == null)
                cb_e_Ljava_lang_String_Lkotlin_jvm_functions_Function0_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_E_Ljava_lang_String_Lkotlin_jvm_functions_Function0_));
            return cb_e_Ljava_lang_String_Lkotlin_jvm_functions_Function0_;
        }
        
        /// <summary>
        /// Unwraps the tag and lazy message for the two-argument e and forwards them to E.
        /// </summary>
        private static void n_E_Ljava_lang_String_Lkotlin_jvm_functions_Function0_(IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_lazyMsg)
        {
            var __this = GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.Logger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var tag = JNIEnv.GetString(native_tag, JniHandleOwnership.DoNotTransfer)!;
            var lazyMsg = GetObject<global::Kotlin.Jvm.Functions.IFunction0>(native_lazyMsg, JniHandleOwnership.DoNotTransfer)!;
            __this.E(tag, lazyMsg);
        }

        /// <summary>
        /// Two-argument e: the tag local reference is released in finally even if the Java call
        /// throws.
        /// </summary>
        [Register("e", "(Ljava/lang/String;Lkotlin/jvm/functions/Function0;)V", "GetE_Ljava_lang_String_Lkotlin_jvm_functions_Function0_Handler")]
        public virtual unsafe void E(string tag, global::Kotlin.Jvm.Functions.IFunction0 lazyMsg)
        {
            IntPtr native_tag = JNIEnv.NewString(tag);
            const string __id = "e.(Ljava/lang/String;Lkotlin/jvm/functions/Function0;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_tag);
                __args [1] = new JniArgumentValue ((lazyMsg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lazyMsg).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef(native_tag);
                GC.KeepAlive (lazyMsg);
            }
        }

        /// <summary>
        /// Cached delegate for w with a Throwable.
        /// </summary>
        private static Delegate? cb_w_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_;

        private static Delegate GetW_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_Handler()
        {
            if (cb_w_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_ == null)
                cb_w_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(n_W_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_));
            return cb_w_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_;
        }
        
        /// <summary>
        /// Forwards Java calls of the three-argument w to the managed W override.
        /// </summary>
        private static void n_W_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_(IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_throwable, IntPtr native_lazyMsg)
        {
            var __this = GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.Logger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var tag = JNIEnv.GetString(native_tag, JniHandleOwnership.DoNotTransfer)!;
            var throwable = GetObject<global::Java.Lang.Throwable>(native_throwable, JniHandleOwnership.DoNotTransfer)!;
            var lazyMsg = GetObject<global::Kotlin.Jvm.Functions.IFunction0>(native_lazyMsg, JniHandleOwnership.DoNotTransfer)!;
            __this.W(tag, throwable, lazyMsg);
        }

        /// <summary>
        /// The w overload with a Throwable; its marshalling matches D and E, so a change to how
        /// tags or lambdas are passed should be made in all six log methods.
        /// </summary>
        [Register("w", "(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V", "GetW_Ljava_lang_String_Ljava_lang_Throwable_Lkotlin_jvm_functions_Function0_Handler")]
        public virtual unsafe void W(string tag, global::Java.Lang.Throwable throwable, global::Kotlin.Jvm.Functions.IFunction0 lazyMsg)
        {
            IntPtr native_tag = JNIEnv.NewString(tag);
            const string __id = "w.(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_tag);
                __args [1] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : throwable.Handle);
                __args [2] = new JniArgumentValue ((lazyMsg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lazyMsg).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef(native_tag);
                GC.KeepAlive (throwable);
                GC.KeepAlive (lazyMsg);
            }
        }

        /// <summary>
        /// Cached delegate for the two-argument w overload.
        /// </summary>
        private static Delegate? cb_w_Ljava_lang_String_Lkotlin_jvm_functions_Function0_;

        private static Delegate GetW_Ljava_lang_String_Lkotlin_jvm_functions_Function0_Handler()
        {
            if (cb_w_Ljava_lang_String_Lkotlin_jvm_functions_Function0_ == null)
                cb_w_Ljava_lang_String_Lkotlin_jvm_functions_Function0_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_W_Ljava_lang_String_Lkotlin_jvm_functions_Function0_));
            return cb_w_Ljava_lang_String_Lkotlin_jvm_functions_Function0_;
        }
        
        /// <summary>
        /// Unwraps the tag and lazy message for the two-argument w and forwards them to W.
        /// </summary>
        private static void n_W_Ljava_lang_String_Lkotlin_jvm_functions_Function0_(IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_lazyMsg)
        {
            var __this = GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.Logger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var tag = JNIEnv.GetString(native_tag, JniHandleOwnership.DoNotTransfer)!;
            var lazyMsg = GetObject<global::Kotlin.Jvm.Functions.IFunction0>(native_lazyMsg, JniHandleOwnership.DoNotTransfer)!;
            __this.W(tag, lazyMsg);
        }

        /// <summary>
        /// Two-argument w: two argument slots, and the tag local reference is deleted in finally.
        /// </summary>
        [Register("w", "(Ljava/lang/String;Lkotlin/jvm/functions/Function0;)V", "GetW_Ljava_lang_String_Lkotlin_jvm_functions_Function0_Handler")]
        public virtual unsafe void W(string tag, global::Kotlin.Jvm.Functions.IFunction0 lazyMsg)
        {
            IntPtr native_tag = JNIEnv.NewString(tag);
            const string __id = "w.(Ljava/lang/String;Lkotlin/jvm/functions/Function0;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_tag);
                __args [1] = new JniArgumentValue ((lazyMsg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lazyMsg).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef(native_tag);
                GC.KeepAlive (lazyMsg);
            }
        }
        
        /// <summary>
        /// Sealed wrapper for the nested Logger$Companion Java class. It has its own peer table, so
        /// its method lookups do not go through Logger's _members.
        /// </summary>
        [global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/logging/Logger$Companion", DoNotGenerateAcw=true)]
        public sealed class Companion : global::Java.Lang.Object {
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Runtime activation constructor for wrapping an existing companion instance; it is
            /// internal, so only this assembly can build wrappers this way.
            /// </summary>
            internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// The marker argument only selects this JNI constructor signature; a null marker is
            /// sent as a zero handle. As in the Logger constructor, an existing handle means the
            /// Java object already exists and nothing more is created.
            /// </summary>
            [Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
            public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;

                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
                    // The cast to object before GetType() calls the runtime type method directly;
                    // the handle is then set before FinishCreateInstance runs the Java
                    // constructor.
                    var __ret = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
                    SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
                } finally {
                    GC.KeepAlive (_constructor_marker);
                }
            }

            /// <summary>
            /// Keyed by the nested class's JNI name, where $ separates the outer and inner class,
            /// so lookups resolve against the companion class and not Logger.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/logging/Logger$Companion", typeof (Companion));
        }
        
        /// <summary>
        /// Shared by every Logger member: each __id key such as "getListener.()L...;" splits at the
        /// first dot into the Java method name and its JNI signature, and the table caches the
        /// resolved method ID per key. A typo in a key fails only when that member is first called.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/logging/Logger", typeof (Logger));
        
        /// <summary>
        /// Creates an ILogListenerImplementor with this logger as its constructor argument; it is
        /// private, so only members of Logger can call it.
        /// </summary>
        private ILogListenerImplementor __CreateILogListenerImplementor ()
        {
            return new ILogListenerImplementor (this);
        }
    }
}
