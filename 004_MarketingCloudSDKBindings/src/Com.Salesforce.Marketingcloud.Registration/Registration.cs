/*
 * Exposes a Java registration record to .NET as a read-only managed peer: each accessor calls the
 * Java method of the same name on the wrapped object over JNI and turns the result into a .NET
 * string, bool, int, set or map. All calls go through the one static _members table, which looks
 * up each Java method by a "name.signature" key. The class has no public constructor, so managed
 * code gets instances only by wrapping existing Java objects, for example the result of Copy. Copy
 * is the only method that sends data to Java: it builds 19 JNI arguments, calls Java, wraps the
 * new object and then frees every local reference it created.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Registration
{
	/// <summary>
	/// <para>Data class for all the information returned from the Salesforce MarketingCloud v2 Registration API.</para>
	/// </summary>
	/// <remarks>
	///  <para>Data class for all the information returned from the Salesforce MarketingCloud v2 Registration API.</para>
	/// </remarks>
	/// <since version="4.100.0" />
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/registration/Registration", DoNotGenerateAcw=true)]
	public sealed class Registration : global::Java.Lang.Object {
		/// <summary>
		/// Shared per-class JNI binding state, keyed by the Java class path and the managed type.
		/// Every accessor below, and the base-class hooks, read the class handle and the cached
		/// method lookups from this one instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/registration/Registration", typeof (Registration));

		/// <summary>
		/// Raw JNI class handle for the bound Java class, taken from the same peer type that
		/// _members resolves, so it always names the same class the accessors call into.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared _members table to the Java.Lang.Object base. It is hidden from the
		/// debugger and IntelliSense because callers should use the typed accessors instead.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle to the base class. It is the same handle as class_ref, so
		/// base-class checks and this file's calls agree on which Java class is bound.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed peer type registered in _members, which is this sealed Registration
		/// type, alongside ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle. The transfer flag says whether this peer takes
		/// over the passed reference; Copy reaches this path through GetObject with
		/// TransferLocalRef.
		/// </summary>
		internal Registration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The _deprecated_ accessors stand for Java methods whose names begin with a hyphen, which
		/// is not legal in a C# identifier, so the hyphen becomes a leading underscore. Obsolete
		/// makes every caller get a warning, but each method still calls through to Java normally.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Some Java names have underscores since Java allows them for identifiers.")]
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_appId", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_appId ()
		{
			// Lookup key in the form "javaName.jniSignature"; _members uses it to find the Java
			// method, and it must match the Register attribute exactly or the lookup fails.
			const string __id = "-deprecated_appId.()Ljava/lang/String;";
			// A nonvirtual call invokes the method as declared on the bound class, with no
			// arguments (null), and returns a JNI local reference to the Java string.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// GetString reads the Java string into a .NET string. TransferLocalRef lets it delete
			// the local reference afterwards, so repeated calls don't build up local references. A
			// null Java result comes back as null, which is why this variant is typed string?.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Some Java names have underscores since Java allows them for identifiers.")]
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_appVersion", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_appVersion ()
		{
			const string __id = "-deprecated_appVersion.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Some Java names have underscores since Java allows them for identifiers.")]
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_attributes", "()Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, string>? _deprecated_attributes ()
		{
			// Same call path as the string accessors, but the returned java.util.Map reference is
			// wrapped as an IDictionary<string, string>. A null map yields null.
			const string __id = "-deprecated_attributes.()Ljava/util/Map;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Some Java names have underscores since Java allows them for identifiers.")]
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_contactKey", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_contactKey ()
		{
			const string __id = "-deprecated_contactKey.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Some Java names have underscores since Java allows them for identifiers.")]
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_deviceId", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_deviceId ()
		{
			const string __id = "-deprecated_deviceId.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Some Java names have underscores since Java allows them for identifiers.")]
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_hwid", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_hwid ()
		{
			const string __id = "-deprecated_hwid.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Some Java names have underscores since Java allows them for identifiers.")]
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_locale", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_locale ()
		{
			const string __id = "-deprecated_locale.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Some Java names have underscores since Java allows them for identifiers.")]
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_locationEnabled", "()Z", "")]
		public unsafe bool _deprecated_locationEnabled ()
		{
			// Boolean results come back as a plain JNI value, not an object handle, so no
			// reference has to be released.
			const string __id = "-deprecated_locationEnabled.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Some Java names have underscores since Java allows them for identifiers.")]
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_platform", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_platform ()
		{
			const string __id = "-deprecated_platform.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Some Java names have underscores since Java allows them for identifiers.")]
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_platformVersion", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_platformVersion ()
		{
			const string __id = "-deprecated_platformVersion.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Some Java names have underscores since Java allows them for identifiers.")]
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_proximityEnabled", "()Z", "")]
		public unsafe bool _deprecated_proximityEnabled ()
		{
			const string __id = "-deprecated_proximityEnabled.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Some Java names have underscores since Java allows them for identifiers.")]
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_pushEnabled", "()Z", "")]
		public unsafe bool _deprecated_pushEnabled ()
		{
			const string __id = "-deprecated_pushEnabled.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Some Java names have underscores since Java allows them for identifiers.")]
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_sdkVersion", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_sdkVersion ()
		{
			const string __id = "-deprecated_sdkVersion.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Some Java names have underscores since Java allows them for identifiers.")]
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_signedString", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_signedString ()
		{
			const string __id = "-deprecated_signedString.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Some Java names have underscores since Java allows them for identifiers.")]
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_systemToken", "()Ljava/lang/String;", "")]
		public unsafe string? _deprecated_systemToken ()
		{
			const string __id = "-deprecated_systemToken.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Some Java names have underscores since Java allows them for identifiers.")]
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_tags", "()Ljava/util/Set;", "")]
		public unsafe global::System.Collections.Generic.ICollection<string>? _deprecated_tags ()
		{
			const string __id = "-deprecated_tags.()Ljava/util/Set;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// The java.util.Set is exposed as an ICollection<string>, and ownership of the local
			// reference passes to the wrapper.
			return global::Android.Runtime.JavaSet<string>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Some Java names have underscores since Java allows them for identifiers.")]
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("-deprecated_timeZone", "()I", "")]
		public unsafe int _deprecated_timeZone ()
		{
			// Int32 call with signature ()I; the int is returned as Java gives it, with no unit
			// conversion in this code.
			const string __id = "-deprecated_timeZone.()I";
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Bound to the Java method "-id", which has no _deprecated_ prefix and is not marked
		/// obsolete, so callers get no warning.
		/// </summary>
		[global::Android.Runtime.Register ("-id", "()I", "")]
		public unsafe int _id ()
		{
			const string __id = "-id.()I";
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("appId", "()Ljava/lang/String;", "")]
		public unsafe string AppId ()
		{
			const string __id = "appId.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// The trailing ! only silences the nullable warning and does no check. If Java returns
			// null, AppId still returns null despite its non-nullable string type. The same holds
			// for every accessor below that ends with !.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("appVersion", "()Ljava/lang/String;", "")]
		public unsafe string AppVersion ()
		{
			const string __id = "appVersion.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("attributes", "()Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, string> Attributes ()
		{
			const string __id = "attributes.()Ljava/util/Map;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Map-returning accessor for "attributes". Unlike _deprecated_attributes, its return
			// type is not nullable.
			return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// The ComponentN accessors line up by type with Copy's parameters, position for position:
		/// 10 is the string at copy position 10, 11 is the bool at position 11, 12 is the int at
		/// position 12, and 13 to 17 are the five strings there. For example, Component12 and
		/// TimeZone both use signature ()I.
		/// </summary>
		[global::Android.Runtime.Register ("component10", "()Ljava/lang/String;", "")]
		public unsafe string Component10 ()
		{
			const string __id = "component10.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Boolean component, matching Copy's eleventh parameter type (Z), the one placed at
		/// argument slot 10.
		/// </summary>
		[global::Android.Runtime.Register ("component11", "()Z", "")]
		public unsafe bool Component11 ()
		{
			const string __id = "component11.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Int component with signature ()I, matching Copy's twelfth parameter, which sits in
		/// argument slot 11.
		/// </summary>
		[global::Android.Runtime.Register ("component12", "()I", "")]
		public unsafe int Component12 ()
		{
			const string __id = "component12.()I";
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("component13", "()Ljava/lang/String;", "")]
		public unsafe string Component13 ()
		{
			const string __id = "component13.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("component14", "()Ljava/lang/String;", "")]
		public unsafe string Component14 ()
		{
			const string __id = "component14.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("component15", "()Ljava/lang/String;", "")]
		public unsafe string Component15 ()
		{
			const string __id = "component15.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("component16", "()Ljava/lang/String;", "")]
		public unsafe string Component16 ()
		{
			const string __id = "component16.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("component17", "()Ljava/lang/String;", "")]
		public unsafe string Component17 ()
		{
			const string __id = "component17.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("component18", "()Ljava/util/Set;", "")]
		public unsafe global::System.Collections.Generic.ICollection<string> Component18 ()
		{
			const string __id = "component18.()Ljava/util/Set;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Set-valued component, wrapped the same way as Tags, with the same type
			// (java.util.Set) as Copy's eighteenth parameter.
			return global::Android.Runtime.JavaSet<string>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Map-valued component, with the same JNI type as Copy's last parameter and as Attributes.
		/// </summary>
		[global::Android.Runtime.Register ("component19", "()Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, string> Component19 ()
		{
			const string __id = "component19.()Ljava/util/Map;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// String component, matching the type of Copy's second parameter (argument slot 1).
		/// </summary>
		[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string Component2 ()
		{
			const string __id = "component2.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("component3", "()Ljava/lang/String;", "")]
		public unsafe string Component3 ()
		{
			const string __id = "component3.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("component4", "()Ljava/lang/String;", "")]
		public unsafe string Component4 ()
		{
			const string __id = "component4.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("component5", "()Ljava/lang/String;", "")]
		public unsafe string Component5 ()
		{
			const string __id = "component5.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("component6", "()Ljava/lang/String;", "")]
		public unsafe string Component6 ()
		{
			const string __id = "component6.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Component7 to Component9 are the three booleans, matching the "ZZZ" run at Copy's
		/// positions 7 to 9.
		/// </summary>
		[global::Android.Runtime.Register ("component7", "()Z", "")]
		public unsafe bool Component7 ()
		{
			const string __id = "component7.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("component8", "()Z", "")]
		public unsafe bool Component8 ()
		{
			const string __id = "component8.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("component9", "()Z", "")]
		public unsafe bool Component9 ()
		{
			const string __id = "component9.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Plain string accessor; its local reference is released by GetString, like every other
		/// string accessor here.
		/// </summary>
		[global::Android.Runtime.Register ("contactKey", "()Ljava/lang/String;", "")]
		public unsafe string ContactKey ()
		{
			const string __id = "contactKey.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Builds a new Java Registration from 19 values through the Java "copy" method and returns
		/// a new managed wrapper; the object it is called on is passed as the receiver. Argument
		/// order and types must follow the JNI signature exactly: I, five Strings, Z Z Z, String,
		/// Z, I, five Strings, Set, Map.
		/// </summary>
		[global::Android.Runtime.Register ("copy", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZLjava/lang/String;ZILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Set;Ljava/util/Map;)Lcom/salesforce/marketingcloud/registration/Registration;", "")]
		public unsafe global::Com.Salesforce.Marketingcloud.Registration.Registration Copy (int id, string signedString, string deviceId, string systemToken, string sdkVersion, string appVersion, bool dst, bool locationEnabled, bool proximityEnabled, string platformVersion, bool pushEnabled, int timeZone, string contactKey, string platform, string hwid, string appId, string locale, global::System.Collections.Generic.ICollection<string> tags, global::System.Collections.Generic.IDictionary<string, string> attributes)
		{
			const string __id = "copy.(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZLjava/lang/String;ZILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Set;Ljava/util/Map;)Lcom/salesforce/marketingcloud/registration/Registration;";
			// Each .NET string becomes a new JNI local reference before the call. These handles
			// are owned here and released in the finally block.
			IntPtr native_signedString = global::Android.Runtime.JNIEnv.NewString (signedString);
			IntPtr native_deviceId = global::Android.Runtime.JNIEnv.NewString (deviceId);
			IntPtr native_systemToken = global::Android.Runtime.JNIEnv.NewString (systemToken);
			IntPtr native_sdkVersion = global::Android.Runtime.JNIEnv.NewString (sdkVersion);
			IntPtr native_appVersion = global::Android.Runtime.JNIEnv.NewString (appVersion);
			IntPtr native_platformVersion = global::Android.Runtime.JNIEnv.NewString (platformVersion);
			IntPtr native_contactKey = global::Android.Runtime.JNIEnv.NewString (contactKey);
			IntPtr native_platform = global::Android.Runtime.JNIEnv.NewString (platform);
			IntPtr native_hwid = global::Android.Runtime.JNIEnv.NewString (hwid);
			IntPtr native_appId = global::Android.Runtime.JNIEnv.NewString (appId);
			IntPtr native_locale = global::Android.Runtime.JNIEnv.NewString (locale);
			// The .NET collections are turned into local Java Set and Map handles so they can be
			// passed as object arguments. They are released in the finally block like the strings.
			IntPtr native_tags = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (tags);
			IntPtr native_attributes = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (attributes);
			// Using try/finally ensures the local references are deleted whether the Java call
			// returns or throws.
			try {
				// The 19 argument slots are stack-allocated, one for each type in the JNI
				// signature; a wrong count or order would pass values to the wrong Java
				// parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [19];
				// Slot 0 is the int id, the leading "I" in the signature.
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (native_signedString);
				__args [2] = new JniArgumentValue (native_deviceId);
				__args [3] = new JniArgumentValue (native_systemToken);
				__args [4] = new JniArgumentValue (native_sdkVersion);
				__args [5] = new JniArgumentValue (native_appVersion);
				// Slots 6 to 8 carry the three booleans dst, locationEnabled and proximityEnabled,
				// the "ZZZ" after the five strings in slots 1 to 5.
				__args [6] = new JniArgumentValue (dst);
				__args [7] = new JniArgumentValue (locationEnabled);
				__args [8] = new JniArgumentValue (proximityEnabled);
				__args [9] = new JniArgumentValue (native_platformVersion);
				__args [10] = new JniArgumentValue (pushEnabled);
				// Slot 11 is the int timeZone. It follows pushEnabled in slot 10, matching the
				// "ZI" in the signature.
				__args [11] = new JniArgumentValue (timeZone);
				__args [12] = new JniArgumentValue (native_contactKey);
				__args [13] = new JniArgumentValue (native_platform);
				__args [14] = new JniArgumentValue (native_hwid);
				__args [15] = new JniArgumentValue (native_appId);
				__args [16] = new JniArgumentValue (native_locale);
				// Slots 17 and 18 hold the Set and Map handles, the last two object types in the
				// signature.
				__args [17] = new JniArgumentValue (native_tags);
				__args [18] = new JniArgumentValue (native_attributes);
				// Calls Java "copy" with the filled argument array and gets a local reference to
				// the new Java object.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// GetObject wraps the returned handle in a Registration peer, through the internal
				// constructor or an existing peer, and takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Registration.Registration> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Deletes all 13 local references created before the call. In a long loop of Copy
				// calls, skipping this would let local references pile up.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_signedString);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_deviceId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_systemToken);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sdkVersion);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appVersion);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_platformVersion);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_contactKey);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_platform);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_hwid);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_locale);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tags);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
				// Keeps the managed tags and attributes collections reachable until the Java call
				// and cleanup have finished, so they can't be collected while their converted
				// handles are in use.
				global::System.GC.KeepAlive (tags);
				global::System.GC.KeepAlive (attributes);
			}
		}

		[global::Android.Runtime.Register ("deviceId", "()Ljava/lang/String;", "")]
		public unsafe string DeviceId ()
		{
			const string __id = "deviceId.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Boolean accessor for "dst", the seventh value Copy takes (slot 6).
		/// </summary>
		[global::Android.Runtime.Register ("dst", "()Z", "")]
		public unsafe bool Dst ()
		{
			const string __id = "dst.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// String accessor for "hwid", the fifteenth value Copy takes (slot 14).
		/// </summary>
		[global::Android.Runtime.Register ("hwid", "()Ljava/lang/String;", "")]
		public unsafe string Hwid ()
		{
			const string __id = "hwid.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("locale", "()Ljava/lang/String;", "")]
		public unsafe string Locale ()
		{
			const string __id = "locale.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Boolean accessor; it has the same Java type as Component8 and Copy's locationEnabled
		/// parameter in slot 7.
		/// </summary>
		[global::Android.Runtime.Register ("locationEnabled", "()Z", "")]
		public unsafe bool LocationEnabled ()
		{
			const string __id = "locationEnabled.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("platform", "()Ljava/lang/String;", "")]
		public unsafe string Platform ()
		{
			const string __id = "platform.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("platformVersion", "()Ljava/lang/String;", "")]
		public unsafe string PlatformVersion ()
		{
			const string __id = "platformVersion.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("proximityEnabled", "()Z", "")]
		public unsafe bool ProximityEnabled ()
		{
			const string __id = "proximityEnabled.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("pushEnabled", "()Z", "")]
		public unsafe bool PushEnabled ()
		{
			const string __id = "pushEnabled.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("sdkVersion", "()Ljava/lang/String;", "")]
		public unsafe string SdkVersion ()
		{
			const string __id = "sdkVersion.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// String accessor for "signedString", the second value Copy takes (slot 1); the text is
		/// returned as Java gives it, with no processing here.
		/// </summary>
		[global::Android.Runtime.Register ("signedString", "()Ljava/lang/String;", "")]
		public unsafe string SignedString ()
		{
			const string __id = "signedString.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("systemToken", "()Ljava/lang/String;", "")]
		public unsafe string SystemToken ()
		{
			const string __id = "systemToken.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Returns the Java set wrapped as ICollection&lt;string&gt;; it has the same type as
		/// Component18 and Copy's tags parameter.
		/// </summary>
		[global::Android.Runtime.Register ("tags", "()Ljava/util/Set;", "")]
		public unsafe global::System.Collections.Generic.ICollection<string> Tags ()
		{
			const string __id = "tags.()Ljava/util/Set;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaSet<string>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Int accessor for "timeZone", returned as Java gives it. It has the same type (I) as
		/// Component12 and Copy's timeZone argument in slot 11.
		/// </summary>
		[global::Android.Runtime.Register ("timeZone", "()I", "")]
		public unsafe int TimeZone ()
		{
			const string __id = "timeZone.()I";
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}
	}
}
