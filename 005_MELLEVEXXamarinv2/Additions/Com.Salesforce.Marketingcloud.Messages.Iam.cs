// Bindings of com.salesforce.marketingcloud.messages.iam.InAppMessage: types that the binding sources of 004/005 name but no folder
// holds (the Java SDK is absent). Generated style, with only the members those sources use.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Messages.Iam {
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/iam/InAppMessage", DoNotGenerateAcw=true)]
	public sealed partial class InAppMessage : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/iam/InAppMessage", typeof (InAppMessage));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal InAppMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
