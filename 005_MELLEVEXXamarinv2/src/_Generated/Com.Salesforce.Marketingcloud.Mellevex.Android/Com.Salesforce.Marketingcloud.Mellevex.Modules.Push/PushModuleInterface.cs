/*
 * Mirrors an abstract Java push-module class that exposes a module identity and a JSON state
 * object. Managed subclasses override the abstract ModuleIdentity and State properties. The n_
 * bridge methods, reached through cached handler delegates, return those values to Java as local
 * references. PushModuleInterfaceInvoker is the concrete subclass for Java objects of this type;
 * its getters call the Java methods and wrap the results. The parameterless constructor creates a
 * Java instance for the runtime managed type, unless a Java peer is already attached.
 */
using System;
using Android.Runtime;

namespace Com.Salesforce.Marketingcloud.Mellevex.Modules.Push {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.push']/class[@name='PushModuleInterface']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/push/PushModuleInterface", DoNotGenerateAcw=true)]
	public abstract partial class PushModuleInterface : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleInterface {
		/// <summary>
		/// Static peer-member table for the Java class. The public constructor and class_ref use
		/// it, while the invoker keeps its own table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/push/PushModuleInterface", typeof (PushModuleInterface));

		/// <summary>
		/// Hides the base class_ref so this type resolves to the PushModuleInterface Java class.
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
			// Returns the Java type of the abstract class itself rather than a per-instance class
			// reference.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, adopting the handle under the given ownership
		/// without creating a Java instance.
		/// </summary>
		protected PushModuleInterface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegate for the getModuleIdentity callback, created on the first handler request and
		/// reused afterwards.
		/// </summary>
		static Delegate? cb_getModuleIdentity;
#pragma warning disable 0169
		static Delegate GetGetModuleIdentityHandler ()
		{
			if (cb_getModuleIdentity == null)
				cb_getModuleIdentity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModuleIdentity);
			return cb_getModuleIdentity;
		}

		/// <summary>
		/// Finds the managed object for the Java "this" without taking ownership, reads its
		/// ModuleIdentity override, and returns a new local reference to the underlying Java
		/// object.
		/// </summary>
		static IntPtr n_GetModuleIdentity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.PushModuleInterface __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.PushModuleInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ModuleIdentity);
		}

#pragma warning restore 0169

		static Delegate? cb_getState;
#pragma warning disable 0169
		static Delegate GetGetStateHandler ()
		{
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetState);
			return cb_getState;
		}

		/// <summary>
		/// Same bridge for getState: the managed State override's JSONObject goes back to Java as a
		/// new local reference.
		/// </summary>
		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.PushModuleInterface __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.PushModuleInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.State);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.push']/class[@name='PushModuleInterface']/method[@name='getModuleIdentity' and count(parameter)=0]"
		public abstract global::Com.Salesforce.Marketingcloud.Mellevex.Components.Identity.ModuleIdentity? ModuleIdentity {
			// The Register attribute links Java's getModuleIdentity to GetGetModuleIdentityHandler
			// by name, so renaming that handler breaks the link.
			[Register ("getModuleIdentity", "()Lcom/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity;", "GetGetModuleIdentityHandler")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.push']/class[@name='PushModuleInterface']/method[@name='getState' and count(parameter)=0]"
		public abstract global::Org.Json.JSONObject? State {
			// Likewise, getState is tied by name to GetGetStateHandler.
			[Register ("getState", "()Lorg/json/JSONObject;", "GetGetStateHandler")] get;
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.push']/class[@name='PushModuleInterface']/constructor[@name='PushModuleInterface' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PushModuleInterface () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops if a Java peer is already attached, so the managed object never gets a second
			// Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// There are no constructor arguments, so null is passed for the argument pointer in
			// both creation steps. GetType() makes the Java object match the runtime managed
			// subclass.
			SetHandle (_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}

	[Register ("com/salesforce/marketingcloud/mellevex/modules/push/PushModuleInterface", DoNotGenerateAcw=true)]
	internal partial class PushModuleInterfaceInvoker : PushModuleInterface {
		/// <summary>
		/// Only wraps an existing Java object; the handle and ownership pass straight to the base
		/// constructor.
		/// </summary>
		public PushModuleInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Separate table keyed to the invoker type, so ThresholdType reports
		/// PushModuleInterfaceInvoker while the Java class name stays the same.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/push/PushModuleInterface", typeof (PushModuleInterfaceInvoker));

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

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.push']/class[@name='PushModuleInterface']/method[@name='getModuleIdentity' and count(parameter)=0]"
		public override unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Identity.ModuleIdentity? ModuleIdentity {
			[Register ("getModuleIdentity", "()Lcom/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity;", "GetGetModuleIdentityHandler")]
			get {
				const string __id = "getModuleIdentity.()Lcom/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity;";
				try {
					// Abstract dispatch runs the Java object's own implementation. The returned
					// local reference is transferred to the new ModuleIdentity wrapper, which then
					// owns it.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Identity.ModuleIdentity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.push']/class[@name='PushModuleInterface']/method[@name='getState' and count(parameter)=0]"
		public override unsafe global::Org.Json.JSONObject? State {
			[Register ("getState", "()Lorg/json/JSONObject;", "GetGetStateHandler")]
			get {
				const string __id = "getState.()Lorg/json/JSONObject;";
				try {
					// Same as ModuleIdentity: the JSONObject wrapper takes over the returned local
					// reference, and a null Java result yields null.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
