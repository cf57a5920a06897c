/*
 * Makes a Java notification-message class and its three nested Java enums usable from C# through
 * JNI, so managed code can build, read, copy and parcel instances that live on the Java side.
 * Every member follows one path: the class's static _members table looks up a Java method or field
 * by a "name.signature" string, managed arguments become JNI references, the call runs, and the
 * returned reference is wrapped or converted into a managed value. Argument references made for a
 * call are released in finally blocks, and passed-in wrappers are kept alive until the call
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Kotlin.Jvm.Internal;


namespace Com.Salesforce.Marketingcloud.Notifications
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/notifications/NotificationMessage", DoNotGenerateAcw=true)]
	public sealed partial class NotificationMessage : global::Java.Lang.Object, global::Android.OS.IParcelable {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator? Creator {
			get {
				// Each read goes through JNI to the Java static field again; nothing is cached in
				// this wrapper. The descriptor after the dot names the field's Java type, and
				// TransferLocalRef hands the returned local reference to GetObject, which takes
				// charge of releasing it.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Per-class lookup table shared by every member of this wrapper: all method, constructor
		/// and field access goes through it, keyed by the JNI class name given here. Java.Interop
		/// resolves each "name.signature" key on first use and reuses the resolved ID afterwards.
		/// The nested enum classes keep their own separate tables.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/notifications/NotificationMessage", typeof (NotificationMessage));

		internal static new IntPtr class_ref {
			get {
				// Returns the JNI handle of the Java class behind this wrapper; the new modifier
				// hides the inherited member of the same name.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the Java.Lang.Object base at this class's table, so base-class helpers resolve
		/// members against this Java class rather than java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java.Lang.Object uses this class handle together with ThresholdType to decide how calls
		/// on instances are dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type recorded in _members, paired with ThresholdClass above.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime when it wraps a Java reference that already exists, for example the
		/// results of Copy or GetObject calls in this file; transfer says whether the new wrapper
		/// takes over the passed reference.
		/// </summary>
		internal NotificationMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/field[@name='NOTIF_KEY_ALERT']"
		[Register ("NOTIF_KEY_ALERT")]
		public const string NotifKeyAlert = "alert";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/field[@name='NOTIF_KEY_CLOUD_PAGE_URL']"
		[Register ("NOTIF_KEY_CLOUD_PAGE_URL")]
		public const string NotifKeyCloudPageUrl = "_x";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/field[@name='NOTIF_KEY_ID']"
		[Register ("NOTIF_KEY_ID")]
		public const string NotifKeyId = "_m";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/field[@name='NOTIF_KEY_MEDIA_ALT']"
		[Register ("NOTIF_KEY_MEDIA_ALT")]
		public const string NotifKeyMediaAlt = "_mediaAlt";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/field[@name='NOTIF_KEY_MEDIA_URL']"
		[Register ("NOTIF_KEY_MEDIA_URL")]
		public const string NotifKeyMediaUrl = "_mediaUrl";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/field[@name='NOTIF_KEY_MESSAGE_HASH']"
		[Register ("NOTIF_KEY_MESSAGE_HASH")]
		public const string NotifKeyMessageHash = "_h";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/field[@name='NOTIF_KEY_MESSAGE_TYPE']"
		[Register ("NOTIF_KEY_MESSAGE_TYPE")]
		public const string NotifKeyMessageType = "_mt";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/field[@name='NOTIF_KEY_OPEN_DIRECT_URL']"
		[Register ("NOTIF_KEY_OPEN_DIRECT_URL")]
		public const string NotifKeyOpenDirectUrl = "_od";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/field[@name='NOTIF_KEY_PB_ID']"
		[Register ("NOTIF_KEY_PB_ID")]
		public const string NotifKeyPbId = "_pb";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/field[@name='NOTIF_KEY_REQUEST_ID']"
		[Register ("NOTIF_KEY_REQUEST_ID")]
		public const string NotifKeyRequestId = "_r";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/field[@name='NOTIF_KEY_SID']"
		[Register ("NOTIF_KEY_SID")]
		public const string NotifKeySid = "_sid";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/field[@name='NOTIF_KEY_SOUND']"
		[Register ("NOTIF_KEY_SOUND")]
		public const string NotifKeySound = "sound";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/field[@name='NOTIF_KEY_SUB_TITLE']"
		[Register ("NOTIF_KEY_SUB_TITLE")]
		public const string NotifKeySubTitle = "subtitle";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/field[@name='NOTIF_KEY_TIMESTAMP']"
		[Register ("NOTIF_KEY_TIMESTAMP")]
		public const string NotifKeyTimestamp = "timestamp";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/field[@name='NOTIF_KEY_TITLE']"
		[Register ("NOTIF_KEY_TITLE")]
		public const string NotifKeyTitle = "title";

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/constructor[@name='NotificationMessage' and count(parameter)=18 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.salesforce.marketingcloud.messages.Region'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='com.salesforce.marketingcloud.notifications.NotificationMessage.Sound'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='com.salesforce.marketingcloud.notifications.NotificationMessage.Type'] and parameter[10][@type='com.salesforce.marketingcloud.notifications.NotificationMessage.Trigger'] and parameter[11][@type='java.lang.String'] and parameter[12][@type='java.lang.String'] and parameter[13][@type='java.lang.String'] and parameter[14][@type='java.util.Map'] and parameter[15][@type='java.lang.String'] and parameter[16][@type='java.util.Map'] and parameter[17][@type='java.lang.String'] and parameter[18][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/Region;Ljava/lang/String;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/lang/String;Ljava/util/Map;Ljava/lang/String;I)V", "")]
		public unsafe NotificationMessage (string p0, string p1, global::Com.Salesforce.Marketingcloud.Messages.Region p2, string p3, global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Sound? p4, string p5, string p6, string p7, global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Type p8, global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Trigger p9, string p10, string p11, string p12, global::System.Collections.Generic.IDictionary<string, string?>? p13, string p14, global::System.Collections.Generic.IDictionary<string, string?>? p15, string p16, int p17) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the base constructor already left a Java handle bound to this
			// wrapper, so a second Java object is never created for it; on a normal call the base
			// was given IntPtr.Zero and the code below runs.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Each managed string is turned into a JNI string reference that must live until the
			// Java constructor returns, which is why all thirteen conversions happen before the
			// try and are released in the finally block.
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			var native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			var native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
			var native_p5 = global::Android.Runtime.JNIEnv.NewString (p5);
			var native_p6 = global::Android.Runtime.JNIEnv.NewString (p6);
			var native_p7 = global::Android.Runtime.JNIEnv.NewString (p7);
			var native_p10 = global::Android.Runtime.JNIEnv.NewString (p10);
			var native_p11 = global::Android.Runtime.JNIEnv.NewString (p11);
			var native_p12 = global::Android.Runtime.JNIEnv.NewString (p12);
			// The two maps are converted with the generic JavaDictionary helper into local Java
			// map references; parameters p13 and p15 are the only map arguments, matching the two
			// java.util.Map entries in the signature.
			var native_p13 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p13);
			var native_p14 = global::Android.Runtime.JNIEnv.NewString (p14);
			var native_p15 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p15);
			var native_p16 = global::Android.Runtime.JNIEnv.NewString (p16);
			// Everything from here on runs under a finally that frees the argument references even
			// if the Java constructor throws.
			try {
				// One slot per Java parameter, in signature order: slot index equals Java
				// parameter position minus one, so the Region goes in slot 2 and the closing int
				// in slot 17. The buffer lives on the stack only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [18];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Wrapper arguments are passed by their existing Java handle rather than
				// converted; a null wrapper becomes IntPtr.Zero, which Java sees as null.
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (native_p3);
				// The Sound argument is declared nullable, and the cast lets the null check run on
				// the Java.Lang.Object reference before the handle is read.
				__args [4] = new JniArgumentValue ((global::Java.Lang.Object?) p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				__args [5] = new JniArgumentValue (native_p5);
				__args [6] = new JniArgumentValue (native_p6);
				__args [7] = new JniArgumentValue (native_p7);
				// Type and Trigger in slots 8 and 9 follow the same rule: a null wrapper is sent
				// as a zero handle.
				__args [8] = new JniArgumentValue (p8 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p8).Handle);
				__args [9] = new JniArgumentValue ((global::Java.Lang.Object?) p9 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p9).Handle);
				__args [10] = new JniArgumentValue (native_p10);
				__args [11] = new JniArgumentValue (native_p11);
				__args [12] = new JniArgumentValue (native_p12);
				__args [13] = new JniArgumentValue (native_p13);
				__args [14] = new JniArgumentValue (native_p14);
				__args [15] = new JniArgumentValue (native_p15);
				__args [16] = new JniArgumentValue (native_p16);
				// The int goes straight into the JNI value with no conversion or reference to
				// release.
				__args [17] = new JniArgumentValue (p17);
				// Allocates the Java object of this class without running its constructor yet; the
				// signature string must match the constructor declared on the Java side exactly,
				// or the lookup fails.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/Region;Ljava/lang/String;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/lang/String;Ljava/util/Map;Ljava/lang/String;I)V", this.GetType (), __args);
				// Binds the new Java object to this wrapper before the constructor runs, so the
				// managed peer already exists while Java construction is in progress;
				// TransferLocalRef lets the wrapper take over the returned local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated above with the prepared
				// arguments; it needs the same signature string as StartCreateInstance so both
				// steps target the same constructor.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/Region;Ljava/lang/String;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/lang/String;Ljava/util/Map;Ljava/lang/String;I)V", this, __args);
			} finally {
				// Frees the thirteen string and map references made before the try, whatever the
				// outcome, so repeated construction does not fill the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p7);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p10);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p11);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p12);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p13);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p14);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p15);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p16);
				// Keeps the managed wrappers passed in from being collected until this point,
				// since only their raw handles were copied into the argument buffer and the Java
				// call reads those handles.
				GC.KeepAlive (p2);
				GC.KeepAlive (p4);
				GC.KeepAlive (p8);
				GC.KeepAlive (p9);
				GC.KeepAlive (p13);
				GC.KeepAlive (p15);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/constructor[@name='NotificationMessage' and count(parameter)=20 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.salesforce.marketingcloud.messages.Region'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='com.salesforce.marketingcloud.notifications.NotificationMessage.Sound'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='com.salesforce.marketingcloud.notifications.NotificationMessage.Type'] and parameter[10][@type='com.salesforce.marketingcloud.notifications.NotificationMessage.Trigger'] and parameter[11][@type='java.lang.String'] and parameter[12][@type='java.lang.String'] and parameter[13][@type='java.lang.String'] and parameter[14][@type='java.util.Map'] and parameter[15][@type='java.lang.String'] and parameter[16][@type='java.util.Map'] and parameter[17][@type='java.lang.String'] and parameter[18][@type='int'] and parameter[19][@type='int'] and parameter[20][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/Region;Ljava/lang/String;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/lang/String;Ljava/util/Map;Ljava/lang/String;IILkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		public unsafe NotificationMessage (string p0, string p1, global::Com.Salesforce.Marketingcloud.Messages.Region p2, string p3, global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Sound? p4, string p5, string p6, string p7, global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Type p8, global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Trigger p9, string p10, string p11, string p12, global::System.Collections.IDictionary? p13, string p14, global::System.Collections.IDictionary? p15, string p16, int p17, int p18, global::Kotlin.Jvm.Internal.DefaultConstructorMarker? p19) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the 18-argument constructor: an already bound handle means no new Java
			// object is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// String arguments are converted exactly as in the 18-argument constructor and freed
			// in the finally block below.
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			var native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			var native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
			var native_p5 = global::Android.Runtime.JNIEnv.NewString (p5);
			var native_p6 = global::Android.Runtime.JNIEnv.NewString (p6);
			var native_p7 = global::Android.Runtime.JNIEnv.NewString (p7);
			var native_p10 = global::Android.Runtime.JNIEnv.NewString (p10);
			var native_p11 = global::Android.Runtime.JNIEnv.NewString (p11);
			var native_p12 = global::Android.Runtime.JNIEnv.NewString (p12);
			// This overload takes the non-generic IDictionary, so it uses the non-generic
			// JavaDictionary converter; the 18-argument overload uses the generic one for its
			// typed maps.
			var native_p13 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p13);
			var native_p14 = global::Android.Runtime.JNIEnv.NewString (p14);
			var native_p15 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p15);
			var native_p16 = global::Android.Runtime.JNIEnv.NewString (p16);
			try {
				// Twenty slots: the eighteen values of the other constructor plus two extra at
				// indices 18 and 19.
				JniArgumentValue* __args = stackalloc JniArgumentValue [20];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue ((global::Java.Lang.Object?) p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				__args [5] = new JniArgumentValue (native_p5);
				__args [6] = new JniArgumentValue (native_p6);
				__args [7] = new JniArgumentValue (native_p7);
				__args [8] = new JniArgumentValue (p8 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p8).Handle);
				__args [9] = new JniArgumentValue ((global::Java.Lang.Object?) p9 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p9).Handle);
				__args [10] = new JniArgumentValue (native_p10);
				__args [11] = new JniArgumentValue (native_p11);
				__args [12] = new JniArgumentValue (native_p12);
				__args [13] = new JniArgumentValue (native_p13);
				__args [14] = new JniArgumentValue (native_p14);
				__args [15] = new JniArgumentValue (native_p15);
				__args [16] = new JniArgumentValue (native_p16);
				// Slot 17 carries the same trailing int as the 18-argument constructor.
				__args [17] = new JniArgumentValue (p17);
				// Under Kotlin's convention for constructors ending in a DefaultConstructorMarker,
				// this int is a bit mask of which earlier parameters take their declared defaults:
				// bit i set means parameter i+1 is defaulted, so a mask of 6 (bits 1 and 2)
				// defaults the second and third values and ignores what is passed in those slots.
				__args [18] = new JniArgumentValue (p18);
				// The marker parameter only selects this constructor's signature; a null wrapper
				// is sent as a zero handle like any other object argument.
				__args [19] = new JniArgumentValue (p19 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p19).Handle);
				// Same allocate, bind, construct order as the 18-argument constructor, but keyed
				// by the 20-parameter signature that ends in
				// IILkotlin/jvm/internal/DefaultConstructorMarker;.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/Region;Ljava/lang/String;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/lang/String;Ljava/util/Map;Ljava/lang/String;IILkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/Region;Ljava/lang/String;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/lang/String;Ljava/util/Map;Ljava/lang/String;IILkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
			} finally {
				// Releases the same thirteen string and map references as the other constructor;
				// the two ints need no release.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p7);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p10);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p11);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p12);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p13);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p14);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p15);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p16);
				// Keeps the wrapper arguments reachable until the Java constructor has read their
				// handles.
				GC.KeepAlive (p2);
				GC.KeepAlive (p4);
				GC.KeepAlive (p8);
				GC.KeepAlive (p9);
				GC.KeepAlive (p13);
				GC.KeepAlive (p15);
				// The marker wrapper is held the same way because its handle was copied into slot
				// 19.
				GC.KeepAlive (p19);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='-deprecated_alert' and count(parameter)=0]"
		[global::System.Obsolete (@"deprecated")]
		[Register ("-deprecated_alert", "()Ljava/lang/String;", "")]
		public unsafe string _deprecated_alert ()
		{
			// The JNI key uses the Java method name with its leading hyphen; C# identifiers cannot
			// contain a hyphen, so the managed name uses an underscore instead. The ! only
			// silences the nullable warning and adds no runtime check.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_alert.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='-deprecated_custom' and count(parameter)=0]"
		[global::System.Obsolete (@"deprecated")]
		[Register ("-deprecated_custom", "()Ljava/lang/String;", "")]
		public unsafe string _deprecated_custom ()
		{
			// Same call shape as _deprecated_alert, against the hyphen-prefixed "custom" method,
			// returning a Java string converted to a managed string.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_custom.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='-deprecated_customKeys' and count(parameter)=0]"
		[global::System.Obsolete (@"deprecated")]
		[Register ("-deprecated_customKeys", "()Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, string?>? _deprecated_customKeys ()
		{
			// The returned java.util.Map reference is turned into a managed IDictionary by the
			// generic JavaDictionary helper, which takes over the local reference through
			// TransferLocalRef.
			return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_customKeys.()Ljava/util/Map;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='-deprecated_id' and count(parameter)=0]"
		[global::System.Obsolete (@"deprecated")]
		[Register ("-deprecated_id", "()Ljava/lang/String;", "")]
		public unsafe string _deprecated_id ()
		{
			// Reads the hyphen-prefixed "id" method as a string through a nonvirtual call on this
			// object.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_id.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='-deprecated_mediaAltText' and count(parameter)=0]"
		[global::System.Obsolete (@"deprecated")]
		[Register ("-deprecated_mediaAltText", "()Ljava/lang/String;", "")]
		public unsafe string _deprecated_mediaAltText ()
		{
			// String result converted by JNIEnv.GetString; the ! suppresses only the compiler's
			// nullable warning.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_mediaAltText.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='-deprecated_mediaUrl' and count(parameter)=0]"
		[global::System.Obsolete (@"deprecated")]
		[Register ("-deprecated_mediaUrl", "()Ljava/lang/String;", "")]
		public unsafe string _deprecated_mediaUrl ()
		{
			// Follows the same string-returning pattern as the other hyphen-prefixed accessors.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_mediaUrl.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='-deprecated_notificationId' and count(parameter)=0]"
		[global::System.Obsolete (@"deprecated")]
		[Register ("-deprecated_notificationId", "()I", "")]
		public unsafe int _deprecated_notificationId ()
		{
			// "()I" means no parameters and a Java int result, so the value comes back as a plain
			// int with no reference to convert or release.
			const string __id = "-deprecated_notificationId.()I";
			// Called nonvirtually, the method body declared on this Java class runs regardless of
			// the object's runtime class.
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='-deprecated_payload' and count(parameter)=0]"
		[global::System.Obsolete (@"deprecated")]
		[Register ("-deprecated_payload", "()Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, string?>? _deprecated_payload ()
		{
			// Map result wrapped as IDictionary<string, string?> through the generic
			// JavaDictionary converter.
			return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_payload.()Ljava/util/Map;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='-deprecated_region' and count(parameter)=0]"
		[global::System.Obsolete (@"deprecated")]
		[Register ("-deprecated_region", "()Lcom/salesforce/marketingcloud/messages/Region;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Messages.Region? _deprecated_region ()
		{
			// The Region result is wrapped with GetObject; the return type is nullable, so callers
			// must handle a null result.
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Region> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_region.()Lcom/salesforce/marketingcloud/messages/Region;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='-deprecated_requestId' and count(parameter)=0]"
		[global::System.Obsolete (@"deprecated")]
		[Register ("-deprecated_requestId", "()Ljava/lang/String;", "")]
		public unsafe string _deprecated_requestId ()
		{
			// Another string accessor reached through its hyphen-prefixed JVM name.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_requestId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='-deprecated_sound' and count(parameter)=0]"
		[global::System.Obsolete (@"deprecated")]
		[Register ("-deprecated_sound", "()Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Sound? _deprecated_sound ()
		{
			// Returns a Sound enum wrapper built from the Java reference; see the nested Sound
			// class for its constants.
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Sound> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_sound.()Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='-deprecated_soundName' and count(parameter)=0]"
		[global::System.Obsolete (@"deprecated")]
		[Register ("-deprecated_soundName", "()Ljava/lang/String;", "")]
		public unsafe string _deprecated_soundName ()
		{
			// String accessor with the same conversion as the other deprecated string methods.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_soundName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='-deprecated_subTitle' and count(parameter)=0]"
		[global::System.Obsolete (@"deprecated")]
		[Register ("-deprecated_subTitle", "()Ljava/lang/String;", "")]
		public unsafe string _deprecated_subTitle ()
		{
			// The JVM name keeps the capital T of "subTitle" exactly; lookups are case-sensitive,
			// so the key must not be re-cased.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_subTitle.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='-deprecated_title' and count(parameter)=0]"
		[global::System.Obsolete (@"deprecated")]
		[Register ("-deprecated_title", "()Ljava/lang/String;", "")]
		public unsafe string _deprecated_title ()
		{
			// String accessor through the hyphen-prefixed "title" method.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_title.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='-deprecated_trigger' and count(parameter)=0]"
		[global::System.Obsolete (@"deprecated")]
		[Register ("-deprecated_trigger", "()Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Trigger? _deprecated_trigger ()
		{
			// Returns a Trigger enum wrapper, nullable like the other enum-typed deprecated
			// accessors.
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Trigger> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_trigger.()Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='-deprecated_type' and count(parameter)=0]"
		[global::System.Obsolete (@"deprecated")]
		[Register ("-deprecated_type", "()Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Type? _deprecated_type ()
		{
			// Returns a Type enum wrapper built from the returned Java reference.
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Type> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_type.()Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='-deprecated_url' and count(parameter)=0]"
		[global::System.Obsolete (@"deprecated")]
		[Register ("-deprecated_url", "()Ljava/lang/String;", "")]
		public unsafe string _deprecated_url ()
		{
			// Last of the hyphen-prefixed accessors; same string conversion path.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("-deprecated_url.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='alert' and count(parameter)=0]"
		[Register ("alert", "()Ljava/lang/String;", "")]
		public unsafe string Alert ()
		{
			// Nonvirtual call to the Java alert() method; the string comes back through
			// JNIEnv.GetString with the local reference released by TransferLocalRef.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("alert.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string Component1 ()
		{
			// By Kotlin's data-class naming, componentN returns the Nth constructor value; the
			// return types match: component3 returns Region as parameter 3 does, component5 Sound,
			// component9 Type, component10 Trigger, and component14 and 16 return maps as
			// parameters 14 and 16 do.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='component10' and count(parameter)=0]"
		[Register ("component10", "()Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Trigger Component10 ()
		{
			// Unlike the nullable component9 or component5, this result is declared non-nullable,
			// but the ! only affects compile-time analysis, so no runtime check backs it.
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Trigger> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component10.()Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='component11' and count(parameter)=0]"
		[Register ("component11", "()Ljava/lang/String;", "")]
		public unsafe string Component11 ()
		{
			// String component read by its JVM name; the key string must match "component11" with
			// its "()Ljava/lang/String;" descriptor exactly.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component11.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='component12' and count(parameter)=0]"
		[Register ("component12", "()Ljava/lang/String;", "")]
		public unsafe string Component12 ()
		{
			// Same string-returning pattern as component11.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component12.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='component13' and count(parameter)=0]"
		[Register ("component13", "()Ljava/lang/String;", "")]
		public unsafe string Component13 ()
		{
			// String component read through a nonvirtual JNI call.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component13.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='component14' and count(parameter)=0]"
		[Register ("component14", "()Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, string?>? Component14 ()
		{
			// The first map component, converted with the generic JavaDictionary helper like
			// CustomKeys and Payload.
			return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component14.()Ljava/util/Map;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='component15' and count(parameter)=0]"
		[Register ("component15", "()Ljava/lang/String;", "")]
		public unsafe string Component15 ()
		{
			// String component; note its position sits between the two map components 14 and 16,
			// matching the constructor's parameter order.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component15.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='component16' and count(parameter)=0]"
		[Register ("component16", "()Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, string?>? Component16 ()
		{
			// The second map component, converted the same way as component14.
			return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component16.()Ljava/util/Map;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='component3' and count(parameter)=0]"
		[Register ("component3", "()Lcom/salesforce/marketingcloud/messages/Region;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Messages.Region? Component3 ()
		{
			// Region component, nullable in the managed signature.
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Region> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component3.()Lcom/salesforce/marketingcloud/messages/Region;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='component4' and count(parameter)=0]"
		[Register ("component4", "()Ljava/lang/String;", "")]
		public unsafe string Component4 ()
		{
			// String component matching the fourth constructor parameter's type.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component4.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='component5' and count(parameter)=0]"
		[Register ("component5", "()Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Sound? Component5 ()
		{
			// Sound component wrapped through GetObject; nullable, as the matching constructor
			// parameter p4 is.
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Sound> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component5.()Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='component6' and count(parameter)=0]"
		[Register ("component6", "()Ljava/lang/String;", "")]
		public unsafe string Component6 ()
		{
			// String component, read the same way as the other string components.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component6.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='component7' and count(parameter)=0]"
		[Register ("component7", "()Ljava/lang/String;", "")]
		public unsafe string Component7 ()
		{
			// String component for constructor position seven.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component7.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='component8' and count(parameter)=0]"
		[Register ("component8", "()Ljava/lang/String;", "")]
		public unsafe string Component8 ()
		{
			// String component for constructor position eight.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component8.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='component9' and count(parameter)=0]"
		[Register ("component9", "()Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Type? Component9 ()
		{
			// Type component; nullable here although constructor parameter p8 is declared
			// non-nullable.
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Type> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component9.()Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='copy' and count(parameter)=18 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.salesforce.marketingcloud.messages.Region'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='com.salesforce.marketingcloud.notifications.NotificationMessage.Sound'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='com.salesforce.marketingcloud.notifications.NotificationMessage.Type'] and parameter[10][@type='com.salesforce.marketingcloud.notifications.NotificationMessage.Trigger'] and parameter[11][@type='java.lang.String'] and parameter[12][@type='java.lang.String'] and parameter[13][@type='java.lang.String'] and parameter[14][@type='java.util.Map'] and parameter[15][@type='java.lang.String'] and parameter[16][@type='java.util.Map'] and parameter[17][@type='java.lang.String'] and parameter[18][@type='int']]"
		[Register ("copy", "(Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/Region;Ljava/lang/String;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/lang/String;Ljava/util/Map;Ljava/lang/String;I)Lcom/salesforce/marketingcloud/notifications/NotificationMessage;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage Copy (string p0, string p1, global::Com.Salesforce.Marketingcloud.Messages.Region p2, string p3, global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Sound? p4, string p5, string p6, string p7, global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Type p8, global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Trigger p9, string p10, string p11, string p12, global::System.Collections.Generic.IDictionary<string, string?>? p13, string p14, global::System.Collections.Generic.IDictionary<string, string?>? p15, string p16, int p17)
		{
			// Copy converts its arguments exactly as the 18-argument constructor does, but calls
			// an instance method on this object instead of creating one directly.
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			var native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			var native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
			var native_p5 = global::Android.Runtime.JNIEnv.NewString (p5);
			var native_p6 = global::Android.Runtime.JNIEnv.NewString (p6);
			var native_p7 = global::Android.Runtime.JNIEnv.NewString (p7);
			var native_p10 = global::Android.Runtime.JNIEnv.NewString (p10);
			var native_p11 = global::Android.Runtime.JNIEnv.NewString (p11);
			var native_p12 = global::Android.Runtime.JNIEnv.NewString (p12);
			var native_p13 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p13);
			var native_p14 = global::Android.Runtime.JNIEnv.NewString (p14);
			var native_p15 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p15);
			var native_p16 = global::Android.Runtime.JNIEnv.NewString (p16);
			// The finally block below frees the converted arguments even when the Java copy call
			// throws.
			try {
				// Eighteen slots laid out in the same order as the constructor's argument buffer.
				JniArgumentValue* __args = stackalloc JniArgumentValue [18];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue ((global::Java.Lang.Object?) p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				__args [5] = new JniArgumentValue (native_p5);
				__args [6] = new JniArgumentValue (native_p6);
				__args [7] = new JniArgumentValue (native_p7);
				__args [8] = new JniArgumentValue (p8 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p8).Handle);
				__args [9] = new JniArgumentValue ((global::Java.Lang.Object?) p9 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p9).Handle);
				__args [10] = new JniArgumentValue (native_p10);
				__args [11] = new JniArgumentValue (native_p11);
				__args [12] = new JniArgumentValue (native_p12);
				__args [13] = new JniArgumentValue (native_p13);
				__args [14] = new JniArgumentValue (native_p14);
				__args [15] = new JniArgumentValue (native_p15);
				__args [16] = new JniArgumentValue (native_p16);
				__args [17] = new JniArgumentValue (p17);
				// Nonvirtual instance call on this object; the descriptor ends in the
				// NotificationMessage type, so the result is an object reference rather than a
				// primitive.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/messages/Region;Ljava/lang/String;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/lang/String;Ljava/util/Map;Ljava/lang/String;I)Lcom/salesforce/marketingcloud/notifications/NotificationMessage;", this, __args);
				// The returned Java object is wrapped as a NotificationMessage; the return happens
				// inside the try, so the finally still runs after the wrapper is built.
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Releases the thirteen converted string and map references after the copy call
				// has finished with them.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p7);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p10);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p11);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p12);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p13);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p14);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p15);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p16);
				// Keeps the wrapper arguments alive until the Java call has read their copied
				// handles.
				GC.KeepAlive (p2);
				GC.KeepAlive (p4);
				GC.KeepAlive (p8);
				GC.KeepAlive (p9);
				GC.KeepAlive (p13);
				GC.KeepAlive (p15);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='custom' and count(parameter)=0]"
		[Register ("custom", "()Ljava/lang/String;", "")]
		public unsafe string Custom ()
		{
			// The non-deprecated counterpart accessors from here on use the same nonvirtual call
			// and conversion shapes as the hyphen-prefixed ones above.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("custom.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='customKeys' and count(parameter)=0]"
		[Register ("customKeys", "()Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, string?>? CustomKeys ()
		{
			// Map result converted to IDictionary<string, string?> through the generic
			// JavaDictionary helper.
			return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("customKeys.()Ljava/util/Map;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "")]
		public unsafe int DescribeContents ()
		{
			// "describeContents.()I": no arguments, int result.
			const string __id = "describeContents.()I";
			// Unlike the other accessors this uses InvokeAbstractInt32Method, which dispatches on
			// the object's runtime Java class rather than calling the body declared here; it and
			// WriteToParcel are the IParcelable members.
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='id' and count(parameter)=0]"
		[Register ("id", "()Ljava/lang/String;", "")]
		public unsafe string Id ()
		{
			// String accessor read through a nonvirtual call.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("id.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='mediaAltText' and count(parameter)=0]"
		[Register ("mediaAltText", "()Ljava/lang/String;", "")]
		public unsafe string MediaAltText ()
		{
			// String accessor with the same conversion as MediaUrl below.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("mediaAltText.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='mediaUrl' and count(parameter)=0]"
		[Register ("mediaUrl", "()Ljava/lang/String;", "")]
		public unsafe string MediaUrl ()
		{
			// String accessor; the ! adds no runtime null check.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("mediaUrl.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='notificationId' and count(parameter)=0]"
		[Register ("notificationId", "()I", "")]
		public unsafe int NotificationId ()
		{
			// Int result under the "()I" descriptor, so no reference handling is needed.
			const string __id = "notificationId.()I";
			// Nonvirtual int call, same shape as _deprecated_notificationId.
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='payload' and count(parameter)=0]"
		[Register ("payload", "()Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, string?>? Payload ()
		{
			// Map accessor, converted through the generic JavaDictionary helper like CustomKeys.
			return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("payload.()Ljava/util/Map;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='propertyBag' and count(parameter)=0]"
		[Register ("propertyBag", "()Ljava/lang/String;", "")]
		public unsafe string PropertyBag ()
		{
			// Calls the Java "propertyBag" method and converts its string result.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("propertyBag.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='region' and count(parameter)=0]"
		[Register ("region", "()Lcom/salesforce/marketingcloud/messages/Region;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Messages.Region? Region ()
		{
			// Region accessor, nullable in the managed signature.
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Messages.Region> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("region.()Lcom/salesforce/marketingcloud/messages/Region;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='requestId' and count(parameter)=0]"
		[Register ("requestId", "()Ljava/lang/String;", "")]
		public unsafe string RequestId ()
		{
			// String accessor read through the Java requestId method.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("requestId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='sound' and count(parameter)=0]"
		[Register ("sound", "()Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Sound? InvokeSound ()
		{
			// Named InvokeSound because the nested class Sound already takes that name in this
			// class, and C# does not allow a method and a nested type with the same name; the JNI
			// key still uses the Java name "sound".
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Sound> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("sound.()Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='soundName' and count(parameter)=0]"
		[Register ("soundName", "()Ljava/lang/String;", "")]
		public unsafe string SoundName ()
		{
			// String accessor, separate from the Sound enum returned by InvokeSound.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("soundName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='subtitle' and count(parameter)=0]"
		[Register ("subtitle", "()Ljava/lang/String;", "")]
		public unsafe string Subtitle ()
		{
			// Note the lowercase "subtitle" here versus "subTitle" in the deprecated key: each
			// must match its own JVM name.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("subtitle.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='title' and count(parameter)=0]"
		[Register ("title", "()Ljava/lang/String;", "")]
		public unsafe string Title ()
		{
			// String accessor through the Java title method.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("title.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='trigger' and count(parameter)=0]"
		[Register ("trigger", "()Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Trigger? InvokeTrigger ()
		{
			// Named InvokeTrigger for the same reason as InvokeSound: the nested Trigger class
			// owns the plain name.
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Trigger> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("trigger.()Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='type' and count(parameter)=0]"
		[Register ("type", "()Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Type? InvokeType ()
		{
			// Named InvokeType because the nested Type class already uses that name; the JNI key
			// is the Java method "type".
			return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Type> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("type.()Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='url' and count(parameter)=0]"
		[Register ("url", "()Ljava/lang/String;", "")]
		public unsafe string Url ()
		{
			// String accessor through the Java url method.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("url.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
		{
			// Descriptor "(Landroid/os/Parcel;I)V": one Parcel object, one int, and a void result.
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			// The try exists so the Parcel wrapper is kept alive even if the Java call throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The Parcel is passed by its existing handle; null becomes a zero handle.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The managed flags enum is cast to int because the Java parameter is a plain int;
				// the numeric value is passed unchanged.
				__args [1] = new JniArgumentValue ((int) p1);
				// Abstract, that is virtual, dispatch as in DescribeContents, so the Java class's
				// own parcelable implementation runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Holds the Parcel wrapper until the Java side has finished writing to it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage.Sound']"
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/notifications/NotificationMessage$Sound", DoNotGenerateAcw=true)]
		public sealed partial class Sound : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage.Sound']/field[@name='CUSTOM']"
			[Register ("CUSTOM")]
			public static global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Sound Custom {
				get {
					// Each read fetches the Java enum constant from its static field through this
					// class's own _members table; the ! silences only the nullable warning.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Sound> (_members.StaticFields.GetObjectValue ("CUSTOM.Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage.Sound']/field[@name='DEFAULT']"
			[Register ("DEFAULT")]
			public static global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Sound Default {
				get {
					// Same static-field read as Custom, for the DEFAULT constant.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Sound> (_members.StaticFields.GetObjectValue ("DEFAULT.Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage.Sound']/field[@name='NONE']"
			[Register ("NONE")]
			public static global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Sound None {
				get {
					// Same static-field read, for the NONE constant.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Sound> (_members.StaticFields.GetObjectValue ("NONE.Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Separate lookup table for the nested Java class; its JNI name uses $ between the
			/// outer and nested class names, as the JVM does for nested classes.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/notifications/NotificationMessage$Sound", typeof (Sound));

			/// <summary>
			/// Returns the handle of the nested Java class, hiding the inherited member of the same
			/// name.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Routes base-class lookups on this enum wrapper through its own table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Class handle paired with ThresholdType for the base class's dispatch decision.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed enum wrapper type recorded in _members.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime whenever an enum constant reference is wrapped, as in the static
			/// properties above.
			/// </summary>
			internal Sound (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage.Sound']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;", "")]
			public static unsafe global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Sound ValueOf (string p0)
			{
				// The name is turned into a JNI string that must outlive the call; it is released
				// in the finally block.
				var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Static call, so no instance is passed. Java enum valueOf requires an exact
					// constant name such as "NONE", and any other name makes the Java side throw,
					// which surfaces through the call as an exception.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;", __args);
					// Wraps the returned constant; the return sits inside the try, so the name
					// reference is still released afterwards.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Sound> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Frees the name string whether the lookup succeeded or threw.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage.Sound']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;", "")]
			public static unsafe global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Sound[] Values ()
			{
				// Calls the static values() method and copies the returned Java array into a
				// managed Sound array with JNIEnv.GetArray; the cast is needed because GetArray
				// returns a plain Array. The order follows the Java declaration order.
				return (global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Sound[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Sound;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Sound));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage.Trigger']"
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/notifications/NotificationMessage$Trigger", DoNotGenerateAcw=true)]
		public sealed partial class Trigger : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage.Trigger']/field[@name='BEACON']"
			[Register ("BEACON")]
			public static global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Trigger Beacon {
				get {
					// Reads the BEACON constant from the nested Trigger class's static field
					// through its own table.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Trigger> (_members.StaticFields.GetObjectValue ("BEACON.Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage.Trigger']/field[@name='GEOFENCE']"
			[Register ("GEOFENCE")]
			public static global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Trigger Geofence {
				get {
					// Same static-field read, for GEOFENCE.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Trigger> (_members.StaticFields.GetObjectValue ("GEOFENCE.Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage.Trigger']/field[@name='PUSH']"
			[Register ("PUSH")]
			public static global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Trigger Push {
				get {
					// Same static-field read, for PUSH.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Trigger> (_members.StaticFields.GetObjectValue ("PUSH.Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Lookup table for the Trigger enum class, keyed by its $-separated JNI name.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/notifications/NotificationMessage$Trigger", typeof (Trigger));

			/// <summary>
			/// Returns the JNI handle of the Trigger class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Routes base-class member lookups through the Trigger table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Class handle used alongside ThresholdType by the base class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed Trigger type taken from the shared table.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap Trigger constants returned from Java.
			/// </summary>
			internal Trigger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage.Trigger']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;", "")]
			public static unsafe global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Trigger ValueOf (string p0)
			{
				// Converts the requested constant name to a JNI string, freed in the finally
				// block.
				var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Static valueOf call on the Trigger class; a name that matches no constant
					// makes the Java side throw.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;", __args);
					// Wraps the returned Trigger constant before the finally releases the name
					// string.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Trigger> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Releases the name string in all cases.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage.Trigger']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;", "")]
			public static unsafe global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Trigger[] Values ()
			{
				// Copies the Java array from values() into a managed Trigger array, keeping Java's
				// declaration order.
				return (global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Trigger[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Trigger;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Trigger));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage.Type']"
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/notifications/NotificationMessage$Type", DoNotGenerateAcw=true)]
		public sealed partial class Type : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage.Type']/field[@name='CLOUD_PAGE']"
			[Register ("CLOUD_PAGE")]
			public static global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Type CloudPage {
				get {
					// Reads the CLOUD_PAGE constant; the C# property name drops the underscore but
					// the JNI field key keeps it.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Type> (_members.StaticFields.GetObjectValue ("CLOUD_PAGE.Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage.Type']/field[@name='OPEN_DIRECT']"
			[Register ("OPEN_DIRECT")]
			public static global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Type OpenDirect {
				get {
					// Same static-field read, for OPEN_DIRECT.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Type> (_members.StaticFields.GetObjectValue ("OPEN_DIRECT.Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage.Type']/field[@name='OTHER']"
			[Register ("OTHER")]
			public static global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Type Other {
				get {
					// Same static-field read, for OTHER.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Type> (_members.StaticFields.GetObjectValue ("OTHER.Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Lookup table for the Type enum class, keyed by its $-separated JNI name.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/notifications/NotificationMessage$Type", typeof (Type));

			/// <summary>
			/// Returns the JNI handle of the Type class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Routes base-class lookups through the Type table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Class handle used with ThresholdType by the base class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed Type taken from the shared table.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap Type constants returned from Java.
			/// </summary>
			internal Type (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage.Type']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;", "")]
			public static unsafe global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Type ValueOf (string p0)
			{
				// The name must match a Java constant such as "CLOUD_PAGE", not the C# property
				// name CloudPage.
				var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Static valueOf call on the Type class; an unknown name makes the Java side
					// throw.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;", __args);
					// Wraps the returned Type constant before the name reference is freed.
					return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Type> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Frees the name string whether or not the lookup threw.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.notifications']/class[@name='NotificationMessage.Type']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;", "")]
			public static unsafe global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Type[] Values ()
			{
				// Copies the values() array into a managed Type array; each call goes back to Java
				// for a fresh array.
				return (global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Type[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/salesforce/marketingcloud/notifications/NotificationMessage$Type;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Salesforce.Marketingcloud.Notifications.NotificationMessage.Type));
			}
		}
	}
}
