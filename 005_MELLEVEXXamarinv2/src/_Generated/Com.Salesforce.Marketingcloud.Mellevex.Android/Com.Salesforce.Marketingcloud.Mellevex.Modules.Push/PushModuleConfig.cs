/*
 * Mirrors an abstract Java configuration class for the push module. Managed code can read its
 * application ID, module identifier and version, and managed subclasses can implement Init. Each
 * property getter makes a virtual Java call through the static _members table, so a Java-side
 * override is what answers. The n_ methods, exposed through cached handler delegates, carry calls
 * the other way, from Java into the managed property or Init override. The public constructor
 * creates the Java instance from an application ID string. PushModuleConfigInvoker is a concrete
 * subclass whose Init forwards to the Java method instead of being abstract.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Modules.Push {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.push']/class[@name='PushModuleConfig']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/push/PushModuleConfig", DoNotGenerateAcw=true)]
	public abstract partial class PushModuleConfig : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Mellevex.Modules.IConfig {
		/// <summary>
		/// Static peer-member table for the Java class. Every getter and the public constructor
		/// dispatch through it, and class_ref and ThresholdClass return its Java type reference.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/push/PushModuleConfig", typeof (PushModuleConfig));

		/// <summary>
		/// The "new" modifier hides the base class's class_ref, so code using this type gets the
		/// PushModuleConfig Java class.
		/// </summary>
		internal static new IntPtr class_ref {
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
			// Unlike the listener invoker, this returns the Java type of the abstract class itself
			// rather than a per-instance class reference.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists: the handle is adopted under the given ownership
		/// and no new Java instance is created.
		/// </summary>
		protected PushModuleConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegate created on the first handler request and reused afterwards; the other cb_
		/// fields in this class follow the same pattern.
		/// </summary>
		static Delegate? cb_getModuleApplicationId;
#pragma warning disable 0169
		static Delegate GetGetModuleApplicationIdHandler ()
		{
			if (cb_getModuleApplicationId == null)
				cb_getModuleApplicationId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModuleApplicationId);
			return cb_getModuleApplicationId;
		}

		/// <summary>
		/// Java-to-managed bridge for getModuleApplicationId. It finds the managed object for the
		/// Java "this" without taking ownership, reads ModuleApplicationId (possibly a managed
		/// override) and returns it to Java as a new string local reference.
		/// </summary>
		static IntPtr n_GetModuleApplicationId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.PushModuleConfig __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.PushModuleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ModuleApplicationId);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.push']/class[@name='PushModuleConfig']/method[@name='getModuleApplicationId' and count(parameter)=0]"
		public virtual unsafe string ModuleApplicationId {
			[Register ("getModuleApplicationId", "()Ljava/lang/String;", "GetGetModuleApplicationIdHandler")]
			get {
				const string __id = "getModuleApplicationId.()Ljava/lang/String;";
				try {
					// InvokeVirtualObjectMethod performs a virtual Java call, so a Java subclass
					// override of getModuleApplicationId is what runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString with TransferLocalRef converts the returned reference to a managed
					// string and takes over freeing that reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		static Delegate? cb_getModuleIdentifier;
#pragma warning disable 0169
		static Delegate GetGetModuleIdentifierHandler ()
		{
			if (cb_getModuleIdentifier == null)
				cb_getModuleIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModuleIdentifier);
			return cb_getModuleIdentifier;
		}

		/// <summary>
		/// Java-to-managed bridge for getModuleIdentifier. It reads the managed ModuleIdentifier
		/// and hands Java a new local reference to its underlying object.
		/// </summary>
		static IntPtr n_GetModuleIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.PushModuleConfig __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.PushModuleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ModuleIdentifier);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.push']/class[@name='PushModuleConfig']/method[@name='getModuleIdentifier' and count(parameter)=0]"
		public virtual unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Modules.ModuleIdentifier? ModuleIdentifier {
			[Register ("getModuleIdentifier", "()Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;", "GetGetModuleIdentifierHandler")]
			get {
				const string __id = "getModuleIdentifier.()Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned local reference as a ModuleIdentifier and transfers
					// ownership of it to the wrapper; a null Java result gives null.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.ModuleIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getVersion;
#pragma warning disable 0169
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVersion);
			return cb_getVersion;
		}

		/// <summary>
		/// Primitive bridge: the managed Version value goes straight back to Java, with no handle
		/// conversion.
		/// </summary>
		static int n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.PushModuleConfig __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.PushModuleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Version;
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.push']/class[@name='PushModuleConfig']/method[@name='getVersion' and count(parameter)=0]"
		public virtual unsafe int Version {
			[Register ("getVersion", "()I", "GetGetVersionHandler")]
			get {
				const string __id = "getVersion.()I";
				try {
					// Because the result is a Java int, the value comes back directly and there is
					// no reference to convert or release.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the init callback, built on the first handler request.
		/// </summary>
		static Delegate? cb_init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_;
#pragma warning disable 0169
		static Delegate GetInit_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_Handler ()
		{
			if (cb_init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_ == null)
				cb_init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_);
			return cb_init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_;
		}

		/// <summary>
		/// Java-to-managed bridge for the abstract init. It maps the context, components and
		/// listener handles to managed objects without taking ownership, then calls the managed
		/// Init override. Any of the three may map to null; the null-forgiving operators pass them
		/// through unchanged.
		/// </summary>
		static void n_Init_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_components, IntPtr native_listener)
		{
			global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.PushModuleConfig __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.PushModuleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Salesforce.Marketingcloud.Mellevex.MelleVexComponents? components = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.MelleVexComponents> (native_components, JniHandleOwnership.DoNotTransfer);
			global::Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleReadyListener? listener = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleReadyListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.Init (context!, components!, listener!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.push']/class[@name='PushModuleConfig']/method[@name='init' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.salesforce.marketingcloud.mellevex.MelleVexComponents'] and parameter[3][@type='com.salesforce.marketingcloud.mellevex.modules.ModuleReadyListener']]"
		[Register ("init", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/mellevex/MelleVexComponents;Lcom/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener;)V", "GetInit_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_Handler")]
		public abstract unsafe void Init (global::Android.Content.Context context, global::Com.Salesforce.Marketingcloud.Mellevex.MelleVexComponents components, global::Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleReadyListener listener);

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.push']/class[@name='PushModuleConfig']/constructor[@name='PushModuleConfig' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe PushModuleConfig (string moduleApplicationId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this managed instance,
			// so construction stops here rather than creating a second Java peer.
			if (Handle != IntPtr.Zero)
				return;

			// The application ID is turned into a Java string local reference. The finally block
			// frees it whether instance creation succeeds or throws.
			IntPtr native_moduleApplicationId = JNIEnv.NewString (moduleApplicationId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_moduleApplicationId);
				// StartCreateInstance creates the Java object for the runtime managed type.
				// Passing GetType() means a managed subclass gets its own Java class rather than
				// the abstract base. SetHandle binds the object to this wrapper and takes over the
				// local reference.
				SetHandle (_members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args).Handle,
					JniHandleOwnership.TransferLocalRef);
				// Completes Java construction with the same constructor signature and the string
				// argument. It must follow SetHandle, because it works on this wrapper's handle.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_moduleApplicationId);
			}
		}
	}

	[Register ("com/salesforce/marketingcloud/mellevex/modules/push/PushModuleConfig", DoNotGenerateAcw=true)]
	internal partial class PushModuleConfigInvoker : PushModuleConfig {
		/// <summary>
		/// Only wraps an existing Java object; the handle and ownership go straight to the base
		/// constructor.
		/// </summary>
		public PushModuleConfigInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Separate peer-member table keyed to the invoker type. ThresholdType therefore reports
		/// PushModuleConfigInvoker, while the Java class name stays the same.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/push/PushModuleConfig", typeof (PushModuleConfigInvoker));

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

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.push']/class[@name='PushModuleConfig']/method[@name='init' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.salesforce.marketingcloud.mellevex.MelleVexComponents'] and parameter[3][@type='com.salesforce.marketingcloud.mellevex.modules.ModuleReadyListener']]"
		[Register ("init", "(Landroid/content/Context;Lcom/salesforce/marketingcloud/mellevex/MelleVexComponents;Lcom/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener;)V", "GetInit_Landroid_content_Context_Lcom_salesforce_marketingcloud_mellevex_MelleVexComponents_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleReadyListener_Handler")]
		public override unsafe void Init (global::Android.Content.Context context, global::Com.Salesforce.Marketingcloud.Mellevex.MelleVexComponents components, global::Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleReadyListener listener)
		{
			const string __id = "init.(Landroid/content/Context;Lcom/salesforce/marketingcloud/mellevex/MelleVexComponents;Lcom/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener;)V";
			try {
				// Three-slot argument buffer on the stack. Each null managed argument is sent as
				// IntPtr.Zero, a null Java reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (components == null ? IntPtr.Zero : ((global::Java.Lang.Object) components).Handle);
				__args [2] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// InvokeAbstractVoidMethod dispatches on the Java object's actual class, which
				// supplies the body of the abstract init.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the three managed wrappers reachable until the Java call has returned.
				// Otherwise the garbage collector could finalize one and release its handle while
				// Java still uses the raw pointer taken from it.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (components);
				global::System.GC.KeepAlive (listener);
			}
		}

	}
}
