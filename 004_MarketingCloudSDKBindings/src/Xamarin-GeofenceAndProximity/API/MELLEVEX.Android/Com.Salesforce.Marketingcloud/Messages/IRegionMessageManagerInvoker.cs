/*
 * Lets managed code call a Java object that implements the RegionMessageManager interface, and
 * lets Java reach managed implementations of that interface. Each managed member lazily looks up a
 * JNI method ID on the object's concrete Java class and invokes it on the wrapped handle. The
 * static n_ callbacks work the other way: they turn the raw JNI pointers back into managed objects
 * and call the managed member of the same name. The constructor must validate the handle and pin
 * the class reference before any member runs, and Dispose releases that reference.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Messages {
	/// <summary>
	/// Wraps an existing Java instance of the RegionMessageManager interface; the register
	/// attribute ties this managed type to that Java interface name.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/RegionMessageManager", DoNotGenerateAcw=true)]
	internal class IRegionMessageManagerInvoker : global::Java.Lang.Object, global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager {
		/// <summary>
		/// Global JNI reference to the wrapped object's runtime class, created in the constructor
		/// and released in Dispose; every method ID lookup below resolves against this class, so it
		/// must be non-zero while members are called.
		/// </summary>
		nint class_ref;

		/// <summary>
		/// Each static cb_ field caches, for the whole process, the delegate its Get...Handler
		/// method builds around the matching n_ callback, so the wrapper is created once and then
		/// reused.
		/// </summary>
		static Delegate cb_isGeofenceMessagingEnabled;
		/// <summary>
		/// Each id_ field caches, per instance, the JNI method ID for one Java method; zero means
		/// it has not been looked up yet, and the first call to the member fills it in.
		/// </summary>
		nint id_isGeofenceMessagingEnabled;
		static Delegate cb_isProximityMessagingEnabled;
		nint id_isProximityMessagingEnabled;
		static Delegate cb_disableGeofenceMessaging;
		nint id_disableGeofenceMessaging;
		static Delegate cb_disableProximityMessaging;
		nint id_disableProximityMessaging;
		static Delegate cb_enableGeofenceMessaging;
		nint id_enableGeofenceMessaging;
		static Delegate cb_enableProximityMessaging;
		nint id_enableProximityMessaging;
		static Delegate cb_registerGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_;
		nint id_registerGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_;
		static Delegate cb_registerProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_;
		nint id_registerProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_;
		static Delegate cb_registerRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_;
		nint id_registerRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_;
		static Delegate cb_unregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_;
		nint id_unregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_;
		static Delegate cb_unregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_;
		nint id_unregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_;
		static Delegate cb_unregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_;
		nint id_unregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_;
		
		/// <summary>
		/// Peer metadata for the Java interface type, shared by every instance and used for the
		/// class handle and the managed peer type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/messages/RegionMessageManager", typeof (IRegionMessageManagerInvoker));
		
		/// <summary>
		/// JNI handle of the interface class itself, not of the concrete class; Validate uses it to
		/// test whether a handle implements the interface.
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
			// Returns the concrete runtime class held in class_ref, not the interface class, so
			// lookups go through the class the object actually has.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Turns a raw JNI handle into the managed interface, reusing an existing peer or wrapping
		/// the handle; transfer says whether the caller's reference is handed over.
		/// </summary>
		public static global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor argument, so a handle of the wrong Java type is
		/// rejected before any peer state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// For example, a handle to an unrelated Java object fails this instance check, and the
			// exception message names that object's Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.salesforce.marketingcloud.messages.RegionMessageManager"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference before base disposal, so the global reference does not outlive
		/// the peer.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field means a second Dispose skips the delete, so the same global
			// reference is never released twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// After the base constructor has taken ownership of the handle as transfer directs, looks
		/// up the object's class and keeps it for later method lookups.
		/// </summary>
		public IRegionMessageManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid within the current JNI
			// frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// The local reference is promoted to a global one so class_ref stays valid on later
			// calls and other threads.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is deleted once the global copy exists, so the local reference
			// table does not fill up.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Builds, on first use only, a delegate that takes the JNI environment and the Java this
		/// pointer and returns a boolean, wrapped so that a Java call to isGeofenceMessagingEnabled
		/// can be routed to managed code.
		/// </summary>
		static Delegate GetIsGeofenceMessagingEnabledHandler ()
		{
			if (cb_isGeofenceMessagingEnabled == null)
				cb_isGeofenceMessagingEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsGeofenceMessagingEnabled);
			return cb_isGeofenceMessagingEnabled;
		}

		/// <summary>
		/// Java-to-managed entry point: looks up the managed object behind the Java this pointer
		/// without taking over the reference, then reads its property.
		/// </summary>
		static bool n_IsGeofenceMessagingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the JNI reference owned by the Java caller, so this lookup does
			// not release it.
			global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsGeofenceMessagingEnabled;
		}

		/// <summary>
		/// Calls the Java method isGeofenceMessagingEnabled; the signature ()Z means it takes no
		/// arguments and returns a Java boolean.
		/// </summary>
		public bool IsGeofenceMessagingEnabled {
			get {
				// The method ID is looked up once per instance; later reads reuse the cached ID
				// and skip the name and signature search.
				if (id_isGeofenceMessagingEnabled == IntPtr.Zero)
					id_isGeofenceMessagingEnabled = JNIEnv.GetMethodID (class_ref, "isGeofenceMessagingEnabled", "()Z");
					// Invokes the Java method on the wrapped handle and returns its boolean result
					// unchanged.
					return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isGeofenceMessagingEnabled);
			}
		}

		/// <summary>
		/// Same pattern as the geofence handler, here for isProximityMessagingEnabled.
		/// </summary>
		static Delegate GetIsProximityMessagingEnabledHandler ()
		{
			if (cb_isProximityMessagingEnabled == null)
				cb_isProximityMessagingEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsProximityMessagingEnabled);
			return cb_isProximityMessagingEnabled;
		}

		static bool n_IsProximityMessagingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsProximityMessagingEnabled;
		}

		/// <summary>
		/// Same lookup and call pattern as IsGeofenceMessagingEnabled, but for
		/// isProximityMessagingEnabled.
		/// </summary>
		public bool IsProximityMessagingEnabled {
			get {
				if (id_isProximityMessagingEnabled == IntPtr.Zero)
					id_isProximityMessagingEnabled = JNIEnv.GetMethodID (class_ref, "isProximityMessagingEnabled", "()Z");
					return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isProximityMessagingEnabled);
			}
		}

		/// <summary>
		/// The delegate signature here returns void, matching the ()V Java method
		/// disableGeofenceMessaging.
		/// </summary>
		static Delegate GetDisableGeofenceMessagingHandler ()
		{
			if (cb_disableGeofenceMessaging == null)
				cb_disableGeofenceMessaging = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DisableGeofenceMessaging);
			return cb_disableGeofenceMessaging;
		}

		/// <summary>
		/// Forwards a Java call to the managed DisableGeofenceMessaging of the object behind the
		/// Java this pointer.
		/// </summary>
		static void n_DisableGeofenceMessaging (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DisableGeofenceMessaging ();
		}

		/// <summary>
		/// Calls the Java method disableGeofenceMessaging, which takes no arguments and returns
		/// nothing (signature ()V).
		/// </summary>
		public void DisableGeofenceMessaging ()
		{
			if (id_disableGeofenceMessaging == IntPtr.Zero)
				id_disableGeofenceMessaging = JNIEnv.GetMethodID (class_ref, "disableGeofenceMessaging", "()V");
					// CallVoidMethod discards any result; only the Java side effect matters.
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_disableGeofenceMessaging);
		}

		static Delegate GetDisableProximityMessagingHandler ()
		{
			if (cb_disableProximityMessaging == null)
				cb_disableProximityMessaging = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DisableProximityMessaging);
			return cb_disableProximityMessaging;
		}

		static void n_DisableProximityMessaging (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DisableProximityMessaging ();
		}

		/// <summary>
		/// Proximity counterpart of DisableGeofenceMessaging, using the cached ID for
		/// disableProximityMessaging.
		/// </summary>
		public void DisableProximityMessaging ()
		{
			if (id_disableProximityMessaging == IntPtr.Zero)
				id_disableProximityMessaging = JNIEnv.GetMethodID (class_ref, "disableProximityMessaging", "()V");
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_disableProximityMessaging);
		}

		/// <summary>
		/// Unlike the disable handlers, this one returns a boolean, because enableGeofenceMessaging
		/// has the signature ()Z.
		/// </summary>
		static Delegate GetEnableGeofenceMessagingHandler ()
		{
			if (cb_enableGeofenceMessaging == null)
				cb_enableGeofenceMessaging = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_EnableGeofenceMessaging);
			return cb_enableGeofenceMessaging;
		}

		static bool n_EnableGeofenceMessaging (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.EnableGeofenceMessaging ();
		}

		/// <summary>
		/// Calls the Java method enableGeofenceMessaging and passes its boolean result back to the
		/// caller without reading it.
		/// </summary>
		public bool EnableGeofenceMessaging ()
		{
			if (id_enableGeofenceMessaging == IntPtr.Zero)
				id_enableGeofenceMessaging = JNIEnv.GetMethodID (class_ref, "enableGeofenceMessaging", "()Z");
					return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_enableGeofenceMessaging);
		}

		static Delegate GetEnableProximityMessagingHandler ()
		{
			if (cb_enableProximityMessaging == null)
				cb_enableProximityMessaging = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_EnableProximityMessaging);
			return cb_enableProximityMessaging;
		}

		static bool n_EnableProximityMessaging (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.EnableProximityMessaging ();
		}

		/// <summary>
		/// Proximity counterpart of EnableGeofenceMessaging, returning the Java boolean from
		/// enableProximityMessaging as is.
		/// </summary>
		public bool EnableProximityMessaging ()
		{
			if (id_enableProximityMessaging == IntPtr.Zero)
				id_enableProximityMessaging = JNIEnv.GetMethodID (class_ref, "enableProximityMessaging", "()Z");
					return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_enableProximityMessaging);
		}

		/// <summary>
		/// Builds, on first use, a delegate that takes the JNI environment, the Java this pointer
		/// and one object reference and returns nothing, around the register callback below.
		/// </summary>
		static Delegate GetRegisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_Handler ()
		{
			if (cb_registerGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_ == null)
				cb_registerGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_);
			return cb_registerGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_;
		}

		/// <summary>
		/// Converts both the Java this pointer and the listener argument to managed objects, then
		/// calls the managed register method with the listener.
		/// </summary>
		static void n_RegisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener reference is also looked up with DoNotTransfer, so the Java caller
			// keeps owning it.
			global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerGeofenceMessageResponseListener p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerGeofenceMessageResponseListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RegisterGeofenceMessageResponseListener (p0);
		}

		/// <summary>
		/// Passes one listener to the Java method registerGeofenceMessageResponseListener; the
		/// nested Java interface name in the signature is written with a dollar sign.
		/// </summary>
		public unsafe void RegisterGeofenceMessageResponseListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerGeofenceMessageResponseListener? p0)
		{
			// The signature takes one reference to the nested GeofenceMessageResponseListener type
			// and returns void.
			if (id_registerGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_ == IntPtr.Zero)
				id_registerGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_ = JNIEnv.GetMethodID (class_ref, "registerGeofenceMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener;)V");
				// Space for exactly one JNI argument is taken from the stack, so nothing has to be
				// freed after the call.
				JValue* __args = stackalloc JValue [1];
				// A null listener is passed as a zero handle, which Java receives as null;
				// otherwise the listener's own Java handle is used.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The argument array is handed to the call, which runs the Java method on the
				// wrapped object with the listener as its only argument.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_registerGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_, __args);
		}

		static Delegate GetRegisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_Handler ()
		{
			if (cb_registerProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_ == null)
				cb_registerProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_);
			return cb_registerProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_;
		}

		static void n_RegisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerProximityMessageResponseListener p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerProximityMessageResponseListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RegisterProximityMessageResponseListener (p0);
		}

		/// <summary>
		/// Same one-argument marshalling as the geofence register method, but for
		/// ProximityMessageResponseListener.
		/// </summary>
		public unsafe void RegisterProximityMessageResponseListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerProximityMessageResponseListener? p0)
		{
			if (id_registerProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_ == IntPtr.Zero)
				id_registerProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_ = JNIEnv.GetMethodID (class_ref, "registerProximityMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_registerProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_, __args);
		}

		static Delegate GetRegisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_Handler ()
		{
			if (cb_registerRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_ == null)
				cb_registerRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_);
			return cb_registerRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_;
		}

		static void n_RegisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerRegionTransitionEventListener p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerRegionTransitionEventListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RegisterRegionTransitionEventListener (p0);
		}

		/// <summary>
		/// Registers a region transition listener with the Java object, marshalling a null listener
		/// as a zero handle.
		/// </summary>
		public unsafe void RegisterRegionTransitionEventListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerRegionTransitionEventListener? p0)
		{
			if (id_registerRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_ == IntPtr.Zero)
				id_registerRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_ = JNIEnv.GetMethodID (class_ref, "registerRegionTransitionEventListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_registerRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_, __args);
		}

		static Delegate GetUnregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_Handler ()
		{
			if (cb_unregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_ == null)
				cb_unregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UnregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_);
			return cb_unregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_;
		}

		static void n_UnregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerGeofenceMessageResponseListener p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerGeofenceMessageResponseListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UnregisterGeofenceMessageResponseListener (p0);
		}

		/// <summary>
		/// Passes the listener to the Java unregister method in the same way registration does, so
		/// the Java side receives the same handle the object had when it was registered.
		/// </summary>
		public unsafe void UnregisterGeofenceMessageResponseListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerGeofenceMessageResponseListener? p0)
		{
			if (id_unregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_ == IntPtr.Zero)
				id_unregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_ = JNIEnv.GetMethodID (class_ref, "unregisterGeofenceMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_unregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_, __args);
		}

		static Delegate GetUnregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_Handler ()
		{
			if (cb_unregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_ == null)
				cb_unregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UnregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_);
			return cb_unregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_;
		}

		static void n_UnregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerProximityMessageResponseListener p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerProximityMessageResponseListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UnregisterProximityMessageResponseListener (p0);
		}

		/// <summary>
		/// Proximity counterpart of UnregisterGeofenceMessageResponseListener, using the cached ID
		/// for unregisterProximityMessageResponseListener.
		/// </summary>
		public unsafe void UnregisterProximityMessageResponseListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerProximityMessageResponseListener? p0)
		{
			if (id_unregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_ == IntPtr.Zero)
				id_unregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_ = JNIEnv.GetMethodID (class_ref, "unregisterProximityMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_unregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_, __args);
		}

		static Delegate GetUnregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_Handler ()
		{
			if (cb_unregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_ == null)
				cb_unregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UnregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_);
			return cb_unregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_;
		}

		static void n_UnregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager __this = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerRegionTransitionEventListener p0 = global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerRegionTransitionEventListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UnregisterRegionTransitionEventListener (p0);
		}

		/// <summary>
		/// Removes a region transition listener by handing its Java handle, or null, to
		/// unregisterRegionTransitionEventListener.
		/// </summary>
		public unsafe void UnregisterRegionTransitionEventListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerRegionTransitionEventListener? p0)
		{
			if (id_unregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_ == IntPtr.Zero)
				id_unregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_ = JNIEnv.GetMethodID (class_ref, "unregisterRegionTransitionEventListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener;)V");
				JValue* __args = stackalloc JValue [1];
				// As in the other listener methods, the call uses the method ID cached for this
				// instance and the single stack-allocated argument.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_unregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_, __args);
		}

	}
}
