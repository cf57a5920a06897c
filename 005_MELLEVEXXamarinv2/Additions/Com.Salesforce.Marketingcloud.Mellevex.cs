// Bindings of com.salesforce.marketingcloud.mellevex (MelleVex, components, modules): types that the binding sources of 004/005 name but no folder
// holds (the Java SDK is absent). Generated style, with only the members those sources use.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex {
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/MelleVex", DoNotGenerateAcw=true)]
	public sealed partial class MelleVex : global::Java.Lang.Object {
		/// <summary>
		/// Peer-member table that ties this managed type to its Java class by JNI name. The runtime
		/// uses it to find Java fields and methods, and one static instance serves every MelleVex
		/// object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/MelleVex", typeof (MelleVex));

		/// <summary>
		/// Overridden so that Java.Lang.Object looks members up on MelleVex's Java class rather
		/// than on java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// JNI class handle that the binding compares against when it decides whether a call
		/// targets this exact class or a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Paired with ThresholdClass: this is the managed type an instance must have for the
		/// binding to treat it as this class and not as a subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Activation constructor the runtime calls to wrap a Java reference it already holds. Code
		/// outside this assembly has no callable constructor, so instances come from the runtime
		/// wrapping Java references.
		/// </summary>
		internal MelleVex (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/MelleVexComponents", DoNotGenerateAcw=true)]
	public sealed partial class MelleVexComponents : global::Java.Lang.Object {
		/// <summary>
		/// The same peer pattern for MelleVexComponents, the type that
		/// MarketingCloudPushConfig.Init receives. DoNotGenerateAcw on the class means no Java
		/// wrapper is produced, because the Java class already exists.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/MelleVexComponents", typeof (MelleVexComponents));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// The handle is read through JniPeerType, which is resolved from the JNI class name
			// held in the table.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal MelleVexComponents (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Salesforce.Marketingcloud.Mellevex.Modules {
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier", DoNotGenerateAcw=true)]
	public sealed partial class ModuleIdentifier : global::Java.Lang.Enum {
		/// <summary>
		/// ModuleIdentifier derives from Java.Lang.Enum because its Java counterpart is an enum. No
		/// constants appear in this class, so its values come back only from Java calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier", typeof (ModuleIdentifier));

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
		/// Like every class here, it is sealed, so ThresholdType always equals the instance's own
		/// type.
		/// </summary>
		internal ModuleIdentifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Identity {
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity", DoNotGenerateAcw=true)]
	public sealed partial class ModuleIdentity : global::Java.Lang.Object {
		/// <summary>
		/// ModuleIdentity sits in the identity package beside Profile and the Identity class that
		/// SalesforceMarketingService uses. The JNI name must match the Java class path exactly, or
		/// type lookup fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity", typeof (ModuleIdentity));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal ModuleIdentity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/identity/Profile", DoNotGenerateAcw=true)]
	public sealed partial class Profile : global::Java.Lang.Object {
		/// <summary>
		/// Profile's peer table is static readonly, so it is created once, when the type is first
		/// used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/identity/Profile", typeof (Profile));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal Profile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors {
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior", DoNotGenerateAcw=true)]
	public sealed partial class Behavior : global::Java.Lang.Enum {
		/// <summary>
		/// Behavior is another Java enum wrapper, in the components/behaviors package.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/behaviors/Behavior", typeof (Behavior));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal Behavior (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events {
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/events/Event", DoNotGenerateAcw=true)]
	public sealed partial class Event : global::Java.Lang.Object {
		/// <summary>
		/// Event wraps a plain Java object rather than an enum, so it derives from
		/// Java.Lang.Object, like MelleVex.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/events/Event", typeof (Event));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal Event (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Http {
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/http/Request", DoNotGenerateAcw=true)]
	public sealed partial class Request : global::Java.Lang.Object {
		/// <summary>
		/// Request and Response share the http package, but each keeps its own peer table because
		/// JniPeerMembers belong to a single Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/http/Request", typeof (Request));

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
		/// No members beyond the peer plumbing appear here, so a Request instance offers only its
		/// Java handle.
		/// </summary>
		internal Request (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/http/Response", DoNotGenerateAcw=true)]
	public sealed partial class Response : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/http/Response", typeof (Response));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal Response (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Logging {
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/logging/LogLevel", DoNotGenerateAcw=true)]
	public sealed partial class LogLevel : global::Java.Lang.Enum {
		/// <summary>
		/// LogLevel is the enum passed as the first argument to ILogListener.Out below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/logging/LogLevel", typeof (LogLevel));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal LogLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/mellevex/components/logging/LogListenerImplementor")]
	internal sealed partial class ILogListenerImplementor : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.ILogListener {

		/// <summary>
		/// Holds the object given at construction for the listener's lifetime.
		/// </summary>
		object sender;

		/// <summary>
		/// The mono/ Java class named in Register is the Java side of this listener.
		/// StartCreateInstance allocates an instance of it using the no-argument constructor
		/// signature ()V, and the new local reference is handed to the base as TransferLocalRef.
		/// </summary>
		public ILogListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/salesforce/marketingcloud/mellevex/components/logging/LogListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			// Runs the Java constructor on the handle allocated above, so these two calls must
			// come in this order.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Java calls this for each log entry. Every argument is nullable, and the body returns
		/// without acting on them.
		/// </summary>
		public void Out (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.LogLevel? level, string? tag, string? message, global::Java.Lang.Throwable? throwable)
		{
		}
	}
}
