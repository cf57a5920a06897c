// Bindings of com.salesforce.marketingcloud (FF, InitializationStatus, UrlHandler): types that the binding sources of 004/005 name but no folder
// holds (the Java SDK is absent). Generated style, with only the members those sources use.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud {
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/f", DoNotGenerateAcw=true)]
	public abstract partial class FF : global::Java.Lang.Object {
		/// <summary>
		/// Peer members tie the managed type to the Java class named here in JNI slash form. Method
		/// and field lookups go through this name, so it has to match the one in the Register
		/// attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/f", typeof (FF));

		/// <summary>
		/// Returns the shared static members, so every FF instance uses a single class lookup.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java class and the managed type of this
		/// binding. Java.Lang.Object checks the runtime type against them to choose between virtual
		/// and non-virtual calls into Java.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this to wrap a Java object that already exists. The transfer argument
		/// tells whether the wrapper takes over the given JNI reference or makes its own.
		/// </summary>
		protected FF (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/InitializationStatus", DoNotGenerateAcw=true)]
	public sealed partial class InitializationStatus : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/InitializationStatus", typeof (InitializationStatus));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// There is no constructor that creates a new Java instance. Every InitializationStatus
		/// wraps an object that already exists in Java.
		/// </summary>
		internal InitializationStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/InitializationStatus$a", DoNotGenerateAcw=true)]
		public sealed partial class A : global::Java.Lang.Object {
			/// <summary>
			/// The '$' form is how JNI names a Java nested class, here class a inside
			/// InitializationStatus.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/InitializationStatus$a", typeof (A));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal A (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}

	[Register ("com/salesforce/marketingcloud/UrlHandler", "", "Com.Salesforce.Marketingcloud.IUrlHandlerInvoker")]
	public partial interface IUrlHandler : IJavaObject, IDisposable, IJavaPeerable {
	}
}
