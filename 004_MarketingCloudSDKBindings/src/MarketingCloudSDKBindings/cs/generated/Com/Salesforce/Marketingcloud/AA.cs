/*
 * Binds the Java class com/salesforce/marketingcloud/a to .NET. Its static fields become C#
 * constants, and a parameterless constructor creates a Java instance through JNI. The static
 * _members object resolves the class by its JNI name. class_ref, JniPeerMembers, ThresholdClass
 * and ThresholdType all read from _members, so they report the same Java class and managed type.
 */
using System;
using System.Runtime.Versioning;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud
{
	/// <summary>
	/// DoNotGenerateAcw=true stops generation of a Java callable wrapper, so this type binds to the
	/// existing Java class rather than defining a new one.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/salesforce/marketingcloud/a", DoNotGenerateAcw=true)]
	public sealed class AA : global::Java.Lang.Object
	{
		// The following are fields from: com.salesforce.marketingcloud.a

		[global::Android.Runtime.RegisterAttribute ("a")]
		public const bool A = (bool)false;

		/// <summary>
		/// These are C# consts, so their values are compiled into calling assemblies. Callers keep
		/// the old value until they are rebuilt against a changed binding.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("b")]
		public const string B = (string)"com.salesforce.marketingcloud";

		[global::Android.Runtime.RegisterAttribute ("c")]
		public const string C = (string)"release";

		[global::Android.Runtime.RegisterAttribute ("d")]
		public const int D = (int)242000000;

		[global::Android.Runtime.RegisterAttribute ("e")]
		public const string E = (string)"8.0.9";

		/// <summary>
		/// The `new` modifier hides the base class_ref, so code that refers to AA.class_ref gets
		/// this Java class's handle.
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
		/// This constructor wraps an existing Java reference. The transfer argument tells the base
		/// class whether it takes ownership of that reference.
		/// </summary>
		internal AA (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud']/class[@name='a']"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe AA ()
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle at this point means a peer is already attached to this object, so
			// creating a second Java object is skipped.
			if (Handle != IntPtr.Zero)
				return;
			// GetType() passes the runtime type so that a managed subclass gets a Java object that
			// matches that subclass.
			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The local reference is handed to this peer before FinishCreateInstance runs, so the
			// constructor call has a valid handle to work on.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// This field is created once, when the type is initialised. Every JNI call in the class
		/// looks up its method IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/a", typeof (AA));
	}
}
