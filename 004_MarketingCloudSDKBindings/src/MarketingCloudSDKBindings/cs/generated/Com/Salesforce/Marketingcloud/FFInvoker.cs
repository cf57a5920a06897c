/*
 * Lets the runtime wrap a Java reference of class com/salesforce/marketingcloud/f as an FF,
 * through this internal concrete subclass. The class adds no methods. It only supplies its own
 * _members, keyed to the same Java class. Through _members, JniPeerMembers and ThresholdType
 * report FFInvoker as the managed type behind the wrapped reference.
 */
using System;
using System.Runtime.Versioning;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud
{
	[global::Android.Runtime.RegisterAttribute ("com/salesforce/marketingcloud/f", DoNotGenerateAcw=true)]
	internal class FFInvoker : global::Com.Salesforce.Marketingcloud.FF {

		/// <summary>
		/// The handle and the ownership mode go to the base class unchanged. The base class decides
		/// whether the peer owns the reference.
		/// </summary>
		public FFInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1825:Avoid zero-length array allocations.", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Returns FFInvoker rather than FF, because _members was built with typeof(FFInvoker).
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This lookup object is separate from the base class's own lookup, but it names the same
		/// Java class, com/salesforce/marketingcloud/f.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/f", typeof (FFInvoker));
	}
}
