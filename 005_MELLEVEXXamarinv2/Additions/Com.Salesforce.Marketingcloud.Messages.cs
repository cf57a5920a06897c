// Bindings of com.salesforce.marketingcloud.messages (Region, RegionMessageManager): types that the binding sources of 004/005 name but no folder
// holds (the Java SDK is absent). Generated style, with only the members those sources use.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Messages {
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/Region", DoNotGenerateAcw=true)]
	public sealed partial class Region : global::Java.Lang.Object {
		/// <summary>
		/// Peer table for Region, keyed by its JNI class path in the messages package. The runtime
		/// resolves Region's Java members through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/Region", typeof (Region));

		/// <summary>
		/// Returning the per-class table keeps member lookups on Region's Java class instead of a
		/// base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Handle of the Java class, reached through the peer table's JniPeerType.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Region is sealed, so every instance matches this ThresholdType exactly.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this when a Java Region reference reaches managed code. Outside this
		/// assembly, no Region can be constructed.
		/// </summary>
		internal Region (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/salesforce/marketingcloud/messages/RegionMessageManager", "", "Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker")]
	public partial interface IRegionMessageManager : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// A boolean getter: ()Z is the JNI signature of a method returning boolean, here bound to
		/// isGeofenceMessagingEnabled.
		/// </summary>
		bool IsGeofenceMessagingEnabled {
			[Register ("isGeofenceMessagingEnabled", "()Z", "GetIsGeofenceMessagingEnabledHandler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MELLEVEX.Android")] get;
		}

		/// <summary>
		/// Each Is… property wraps a Java boolean getter and has no setter. Changes go through the
		/// Enable and Disable methods below.
		/// </summary>
		bool IsProximityMessagingEnabled {
			[Register ("isProximityMessagingEnabled", "()Z", "GetIsProximityMessagingEnabledHandler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MELLEVEX.Android")] get;
		}

		/// <summary>
		/// The Disable methods return nothing (()V), while the Enable methods below return a
		/// boolean (()Z).
		/// </summary>
		[Register ("disableGeofenceMessaging", "()V", "GetDisableGeofenceMessagingHandler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MELLEVEX.Android")]
		void DisableGeofenceMessaging ();

		/// <summary>
		/// Disable for proximity has the same ()V form as the geofence one, under a different Java
		/// name.
		/// </summary>
		[Register ("disableProximityMessaging", "()V", "GetDisableProximityMessagingHandler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MELLEVEX.Android")]
		void DisableProximityMessaging ();

		/// <summary>
		/// Returns the Java method's boolean result unchanged as a C# bool.
		/// </summary>
		[Register ("enableGeofenceMessaging", "()Z", "GetEnableGeofenceMessagingHandler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MELLEVEX.Android")]
		bool EnableGeofenceMessaging ();

		[Register ("enableProximityMessaging", "()Z", "GetEnableProximityMessagingHandler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MELLEVEX.Android")]
		bool EnableProximityMessaging ();

		/// <summary>
		/// Three listener kinds, for geofence responses, proximity responses and region
		/// transitions, each get a register method and an unregister method taking the same
		/// interface type.
		/// </summary>
		[Register ("registerGeofenceMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener;)V", "GetRegisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MELLEVEX.Android")]
		void RegisterGeofenceMessageResponseListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerGeofenceMessageResponseListener? p0);

		/// <summary>
		/// The listener parameter is nullable, and a null is passed to Java as a null reference.
		/// </summary>
		[Register ("registerProximityMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener;)V", "GetRegisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MELLEVEX.Android")]
		void RegisterProximityMessageResponseListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerProximityMessageResponseListener? p0);

		/// <summary>
		/// The JNI parameter type RegionMessageManager$RegionTransitionEventListener is a nested
		/// Java interface, which the binding names
		/// IRegionMessageManagerRegionTransitionEventListener.
		/// </summary>
		[Register ("registerRegionTransitionEventListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener;)V", "GetRegisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MELLEVEX.Android")]
		void RegisterRegionTransitionEventListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerRegionTransitionEventListener? p0);

		/// <summary>
		/// Each unregister signature matches its register twin exactly except for the Java method
		/// name, so one listener object fits both.
		/// </summary>
		[Register ("unregisterGeofenceMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener;)V", "GetUnregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MELLEVEX.Android")]
		void UnregisterGeofenceMessageResponseListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerGeofenceMessageResponseListener? p0);

		/// <summary>
		/// Takes IRegionMessageManagerProximityMessageResponseListener, the same type as
		/// RegisterProximityMessageResponseListener above.
		/// </summary>
		[Register ("unregisterProximityMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener;)V", "GetUnregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MELLEVEX.Android")]
		void UnregisterProximityMessageResponseListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerProximityMessageResponseListener? p0);

		/// <summary>
		/// Each connector names a handler on IRegionMessageManagerInvoker in MELLEVEX.Android. That
		/// handler is how Java reaches a managed implementation of this interface.
		/// </summary>
		[Register ("unregisterRegionTransitionEventListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener;)V", "GetUnregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MELLEVEX.Android")]
		void UnregisterRegionTransitionEventListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerRegionTransitionEventListener? p0);
	}

	[Register ("com/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener", "", "Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerGeofenceMessageResponseListenerInvoker")]
	public partial interface IRegionMessageManagerGeofenceMessageResponseListener : IJavaObject, IDisposable, IJavaPeerable {
	}

	[Register ("com/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener", "", "Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerProximityMessageResponseListenerInvoker")]
	public partial interface IRegionMessageManagerProximityMessageResponseListener : IJavaObject, IDisposable, IJavaPeerable {
	}

	[Register ("com/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener", "", "Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerRegionTransitionEventListenerInvoker")]
	public partial interface IRegionMessageManagerRegionTransitionEventListener : IJavaObject, IDisposable, IJavaPeerable {
	}
}
