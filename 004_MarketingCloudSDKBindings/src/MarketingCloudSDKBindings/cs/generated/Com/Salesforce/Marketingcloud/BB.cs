/*
 * Binds the Java class com/salesforce/marketingcloud/b: its int constants, three static (int, int)
 * -> boolean methods, and three overridable instance methods. A managed call to ComponentName,
 * ComponentState or TearDown goes to Java through _members. When a managed subclass overrides one
 * of them, Java calls back through the matching n_* method instead. Each Get*Handler method builds
 * that callback lazily and caches it in a static cb_* field. The RegisterAttribute third argument
 * names the handler the runtime uses to register the callback.
 */
using System;
using System.Runtime.Versioning;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud
{
	[global::Android.Runtime.RegisterAttribute ("com/salesforce/marketingcloud/b", DoNotGenerateAcw=true)]
	public class BB : global::Java.Lang.Object
	{
		// The following are fields from: com.salesforce.marketingcloud.b

		[global::Android.Runtime.RegisterAttribute ("i")]
		public const int I = (int)0;

		[global::Android.Runtime.RegisterAttribute ("j")]
		public const int J = (int)1;

		[global::Android.Runtime.RegisterAttribute ("k")]
		public const int K = (int)2;

		[global::Android.Runtime.RegisterAttribute ("l")]
		public const int L = (int)4;

		[global::Android.Runtime.RegisterAttribute ("m")]
		public const int M = (int)8;

		[global::Android.Runtime.RegisterAttribute ("n")]
		public const int N = (int)16;

		[global::Android.Runtime.RegisterAttribute ("o")]
		public const int O = (int)32;

		[global::Android.Runtime.RegisterAttribute ("p")]
		public const int P = (int)64;

		[global::Android.Runtime.RegisterAttribute ("q")]
		public const int Q = (int)128;

		[global::Android.Runtime.RegisterAttribute ("r")]
		public const int R = (int)256;

		[global::Android.Runtime.RegisterAttribute ("s")]
		public const int S = (int)512;

		[global::Android.Runtime.RegisterAttribute ("t")]
		public const int T = (int)1024;

		[global::Android.Runtime.RegisterAttribute ("u")]
		public const int U = (int)2048;

		[global::Android.Runtime.RegisterAttribute ("v")]
		public const int V = (int)4096;
		/// <summary>
		/// The `new` modifier hides the base class_ref and returns the handle of the Java class
		/// that _members resolved.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1825:Avoid zero-length array allocations.", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor is protected, so BB instances come from wrapping existing Java
		/// references or from subclasses.
		/// </summary>
		protected BB (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the callback delegate that Java invokes when a managed override of ComponentName
		/// exists.
		/// </summary>
		static Delegate cb_componentName;
#pragma warning disable 0169
		/// <summary>
		/// The callback delegate is created on the first request and reused afterwards.
		/// JNINativeWrapper.CreateDelegate wraps it so the runtime handles any managed exception
		/// raised during the callback.
		/// </summary>
		static Delegate GetComponentNameHandler ()
		{
			if (cb_componentName == null)
				cb_componentName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ComponentName);
			return cb_componentName;
		}

		/// <summary>
		/// Java calls this method with a borrowed `this` reference. DoNotTransfer leaves ownership
		/// with the caller, and GetObject returns the managed peer so its override runs.
		/// </summary>
		static IntPtr n_ComponentName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Salesforce.Marketingcloud.BB __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.BB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is turned into a new Java string, and its handle is returned to
			// the Java caller.
			return JNIEnv.NewString (__this.ComponentName ());
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1825:Avoid zero-length array allocations.", Justification = "<Pending>")]
		[global::Android.Runtime.RegisterAttribute ("componentName", "()Ljava/lang/String;", "GetComponentNameHandler")]
		public virtual unsafe string? ComponentName ()
		{
			// The key combines the Java method name and its JNI signature. _members uses it to
			// look up and cache the method ID.
			const string __id = "componentName.()Ljava/lang/String;";
			try {
				// When `this` is exactly BB, the call dispatches virtually. For a managed subclass
				// it calls the Java implementation directly, so an override that calls base does
				// not loop back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef converts the Java string and releases the local reference, so
				// no JNI reference outlives the call.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_componentState;
#pragma warning disable 0169
		static Delegate GetComponentStateHandler ()
		{
			if (cb_componentState == null)
				cb_componentState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ComponentState);
			return cb_componentState;
		}

		static IntPtr n_ComponentState (IntPtr jnienv, IntPtr native__this)
		{
			// Java calls this method for a managed ComponentState override. The method looks up
			// the managed peer in the same way as n_ComponentName.
			global::Com.Salesforce.Marketingcloud.BB __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.BB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The returned JSONObject is converted into a local JNI handle that the Java caller
			// receives.
			return JNIEnv.ToLocalJniHandle (__this.ComponentState ());
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1825:Avoid zero-length array allocations.", Justification = "<Pending>")]
		[global::Android.Runtime.RegisterAttribute ("componentState", "()Lorg/json/JSONObject;", "GetComponentStateHandler")]
		public virtual unsafe global::Org.Json.JSONObject? ComponentState ()
		{
			const string __id = "componentState.()Lorg/json/JSONObject;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is wrapped as a JSONObject peer, which takes
				// ownership of it.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1825:Avoid zero-length array allocations.", Justification = "<Pending>")]
		[global::Android.Runtime.RegisterAttribute ("a", "(II)Z", "")]
		public static unsafe bool A (int p0, int p1)
		{
			const string __id = "a.(II)Z";
			try {
				// The two-element argument buffer lives on the stack and is valid only for the
				// duration of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// This is a static invocation, so no instance handle is passed. The two ints go to
				// Java method a, and its boolean result is returned unchanged.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1825:Avoid zero-length array allocations.", Justification = "<Pending>")]
		[global::Android.Runtime.RegisterAttribute ("b", "(II)Z", "")]
		public static unsafe bool B (int p0, int p1)
		{
			const string __id = "b.(II)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// Works the same way as A, but calls the Java static method b with the signature
				// (II)Z.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1825:Avoid zero-length array allocations.", Justification = "<Pending>")]
		[global::Android.Runtime.RegisterAttribute ("c", "(II)Z", "")]
		public static unsafe bool C (int p0, int p1)
		{
			const string __id = "c.(II)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// Works the same way as A, but calls the Java static method c.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Holds the cached callback delegate for managed overrides of TearDown.
		/// </summary>
		static Delegate cb_tearDown_Z;
#pragma warning disable 0169
		static Delegate GetTearDown_ZHandler ()
		{
			if (cb_tearDown_Z == null)
				cb_tearDown_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_TearDown_Z);
			return cb_tearDown_Z;
		}

		/// <summary>
		/// Java calls this method when a managed subclass overrides TearDown. It receives the
		/// boolean argument that Java passed in.
		/// </summary>
		static void n_TearDown_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Salesforce.Marketingcloud.BB __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.BB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TearDown (p0);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1825:Avoid zero-length array allocations.", Justification = "<Pending>")]
		[global::Android.Runtime.RegisterAttribute ("tearDown", "(Z)V", "GetTearDown_ZHandler")]
		public virtual unsafe void TearDown (bool p0)
		{
			const string __id = "tearDown.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The boolean is the only argument, and the call returns nothing.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Resolves com/salesforce/marketingcloud/b for every member call and callback made in this
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/b", typeof (BB));
	}
}
