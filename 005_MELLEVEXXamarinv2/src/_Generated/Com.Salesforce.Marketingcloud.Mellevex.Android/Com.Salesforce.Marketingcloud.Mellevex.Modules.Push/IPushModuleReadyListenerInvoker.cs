/*
 * Wraps a Java object that implements the Java push-module ready listener so managed code can call
 * it, and carries calls from Java into managed listener implementations. Managed-to-Java calls go
 * through the two Ready overloads. On first use, each looks up a JNI method ID for Java's "ready"
 * on the wrapped object's own class (class_ref), then invokes it. Java-to-managed calls use the
 * Get...Handler methods, which build and cache delegates around the static n_Ready methods; those
 * turn raw JNI handles back into managed objects and call Ready on the managed listener. The
 * constructor creates the global class reference that every Ready lookup needs, and Dispose
 * releases it.
 */
using System;
using Android.Runtime;

namespace Com.Salesforce.Marketingcloud.Mellevex.Modules.Push {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.push']/interface[@name='PushModuleReadyListener']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/push/PushModuleReadyListener", DoNotGenerateAcw=true)]
	internal partial class IPushModuleReadyListenerInvoker : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.IPushModuleReadyListener {
		/// <summary>
		/// Static peer-member table keyed to the Java interface name and shared by every invoker
		/// instance. It supplies the Java type reference behind java_class_ref and the managed type
		/// reported by ThresholdType.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/push/PushModuleReadyListener", typeof (IPushModuleReadyListenerInvoker));

		/// <summary>
		/// Reference to the Java interface type itself, not to the wrapped object's concrete class;
		/// Validate tests handles against it.
		/// </summary>
		static IntPtr java_class_ref {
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
			// Returns the per-instance concrete class reference made in the constructor, so this
			// becomes IntPtr.Zero once Dispose has run.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global JNI reference to the runtime class of the wrapped Java object. It is set once in
		/// the constructor, read by ThresholdClass and by both Ready overloads for method-ID
		/// lookup, and deleted in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Maps a JNI handle to its managed wrapper, typed as the listener interface; transfer
		/// decides whether the wrapper takes over the handle's reference.
		/// </summary>
		public static global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.IPushModuleReadyListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.IPushModuleReadyListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base call, before the instance exists. A handle whose Java
		/// object does not implement the interface is rejected with an InvalidCastException naming
		/// the actual Java class. A passing handle is returned unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.mellevex.modules.push.PushModuleReadyListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference and zeroes the field, so a repeated Dispose skips
			// the delete; only then does the base class release the object handle.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPushModuleReadyListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local reference from GetObjectClass is valid only for the current JNI frame, so it
			// is promoted to a global reference for later Ready calls. The local one is freed at
			// once so it does not hold a slot in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for the push-module callback, created on the first handler request and returned
		/// as-is on every later one.
		/// </summary>
		static Delegate? cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_push_PushModuleInterface_;
#pragma warning disable 0169
		static Delegate GetReady_Lcom_salesforce_marketingcloud_mellevex_modules_push_PushModuleInterface_Handler ()
		{
			if (cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_push_PushModuleInterface_ == null)
				cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_push_PushModuleInterface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Ready_Lcom_salesforce_marketingcloud_mellevex_modules_push_PushModuleInterface_);
			return cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_push_PushModuleInterface_;
		}

		/// <summary>
		/// Raw JNI entry point taking the environment, the Java "this" and the module argument.
		/// Both handles are mapped to managed objects without taking ownership. The module may map
		/// to null; the null-forgiving operator passes it on unchanged.
		/// </summary>
		static void n_Ready_Lcom_salesforce_marketingcloud_mellevex_modules_push_PushModuleInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_module)
		{
			global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.IPushModuleReadyListener __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.IPushModuleReadyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.PushModuleInterface? module = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.PushModuleInterface> (native_module, JniHandleOwnership.DoNotTransfer);
			__this.Ready (module!);
		}
#pragma warning restore 0169

		IntPtr id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_push_PushModuleInterface_;
		/// <summary>
		/// Calls Java's ready(PushModuleInterface) on the wrapped object. The method ID is resolved
		/// against class_ref on the first call and cached per instance. A null module is sent as
		/// IntPtr.Zero, a null Java reference.
		/// </summary>
		public unsafe void Ready (global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.PushModuleInterface? module)
		{
			if (id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_push_PushModuleInterface_ == IntPtr.Zero)
				id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_push_PushModuleInterface_ = JNIEnv.GetMethodID (class_ref, "ready", "(Lcom/salesforce/marketingcloud/mellevex/modules/push/PushModuleInterface;)V");
			// One-slot argument buffer on the stack, holding the module's JNI handle for the
			// duration of the call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (module == null ? IntPtr.Zero : ((global::Java.Lang.Object) module).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_push_PushModuleInterface_, __args);
		}

		static Delegate? cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_;
#pragma warning disable 0169
		static Delegate GetReady_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_Handler ()
		{
			if (cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_ == null)
				cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_);
			return cb_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_;
		}

		/// <summary>
		/// Bridge for the base ready(ModuleInterface) signature. The module is mapped as
		/// IModuleInterface, and the call goes through the IModuleReadyListener interface, so the
		/// Ready overload taking IModuleInterface is the one that runs.
		/// </summary>
		static void n_Ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_module)
		{
			global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.IPushModuleReadyListener __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.IPushModuleReadyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleInterface? module = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleInterface> (native_module, JniHandleOwnership.DoNotTransfer);
			((global::Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleReadyListener) __this).Ready (module!);
		}
#pragma warning restore 0169

		IntPtr id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_;
		/// <summary>
		/// Follows the same pattern as the other Ready, but resolves its method ID with the
		/// ModuleInterface descriptor. The two overloads therefore cache separate IDs and reach
		/// different Java overloads of "ready".
		/// </summary>
		public unsafe void Ready (global::Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleInterface? module)
		{
			if (id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_ == IntPtr.Zero)
				id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_ = JNIEnv.GetMethodID (class_ref, "ready", "(Lcom/salesforce/marketingcloud/mellevex/modules/ModuleInterface;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (module == null ? IntPtr.Zero : ((global::Java.Lang.Object) module).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_ready_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_, __args);
		}

	}
}
