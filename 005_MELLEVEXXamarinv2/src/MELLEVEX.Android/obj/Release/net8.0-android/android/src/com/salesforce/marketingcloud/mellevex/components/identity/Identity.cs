/*
 * Exposes a Java identity class and its companion object to C# through JNI. Each bound property or
 * method turns its managed arguments into JNI local references, calls the matching Java method
 * through the static _members table, then frees those references and wraps any returned handle as
 * a managed string, dictionary or object. Each class has its own _members, built from a Java type
 * name, and it supplies the class handle, the constructor dispatch and the non-virtual calls for
 * that class. Instance calls need an Identity whose handle was set by the internal wrapping
 * constructor or by the public one, while Companion.Instance reads or replaces an Identity held on
 * the Java side.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Identity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']"
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/identity/Identity", DoNotGenerateAcw=true)]
	public sealed class Identity : global::Java.Lang.Object {

		/// <summary>
		/// Returns the raw JNI class handle that _members holds for this Java type; `new` hides the
		/// base member of the same name, so lookups through this type use its own Java class rather
		/// than the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base object this type's own peer-member table, so base runtime code that calls
		/// through JniPeerMembers resolves against this Java class and not the generic base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the same class handle as class_ref; the base runtime uses it together with
		/// ThresholdType as this binding's point of reference when it resolves members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Pairs with ThresholdClass: the managed type that _members was built for, which here is
		/// Identity itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java reference that already exists; transfer says whether
		/// this wrapper takes over the reference, copies it, or leaves its lifetime alone. No Java
		/// object is created here.
		/// </summary>
		internal Identity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/constructor[@name='Identity' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		public unsafe Identity (string? registrationId, global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so a handle that is already set means
			// this instance was bound during construction; creating another Java object would
			// leave one of the two without a wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// The managed string becomes a JNI local reference that must be released in the
			// finally block, whether or not the call throws.
			IntPtr native_registrationId = JNIEnv.NewString (registrationId);
			// The JNI signature must match the Java constructor exactly (a String and a marker
			// object, returning void), because _members finds the constructor by this string at
			// run time.
			const string __id = "(Ljava/lang/String;Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
			try {
				// Arguments live on the stack, so they are valid only inside this call and cost no
				// heap allocation.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_registrationId);
				// A null marker is passed as a null Java reference; otherwise its existing handle
				// is borrowed and not copied.
				__args [1] = new JniArgumentValue ((_constructor_marker == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
				// Creation is split into start and finish: the Java object is allocated first, and
				// the handle is attached before the constructor body runs, so the managed wrapper
				// is already bound to the Java object while it initialises.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// TransferLocalRef lets this wrapper take over the local reference, so it is not
				// deleted separately.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and arguments that were used
				// to allocate the object.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Local references pile up until control returns to Java, so each one made for an
				// argument is deleted as soon as the call ends.
				JNIEnv.DeleteLocalRef (native_registrationId);
				// Keeps the managed marker reachable until here, so its Java object cannot be
				// collected while its raw handle is still in __args.
				GC.KeepAlive (_constructor_marker);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/method[@name='getModuleIdentities' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.IDictionary<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.ModuleIdentifier, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Identity.ModuleIdentity> ModuleIdentities {
			// The getter is registered under the Java method name so the runtime links the
			// property to getModuleIdentities.
			[global::Android.Runtime.Register ("getModuleIdentities", "()Ljava/util/Map;", "")]
			get {
				const string __id = "getModuleIdentities.()Ljava/util/Map;";
				try {
					// A non-virtual call runs this class's own Java method even if a subclass on
					// the Java side overrides it; null is passed because the method takes no
					// arguments.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The returned Java Map handle is wrapped as a managed dictionary that takes over
				// the local reference, so nothing remains to free here.
				return global::Android.Runtime.JavaDictionary<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.ModuleIdentifier, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Identity.ModuleIdentity>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/method[@name='getPlatform' and count(parameter)=0]"
		public unsafe string Platform {
			[global::Android.Runtime.Register ("getPlatform", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getPlatform.()Ljava/lang/String;";
				try {
					// Same non-virtual, argument-free call pattern as ModuleIdentities.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Converts the returned Java string to a managed string; TransferLocalRef hands
				// the local reference to the conversion, so it is not deleted separately.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/method[@name='getRegistrationId' and count(parameter)=0]"
		public unsafe string RegistrationId {
			[global::Android.Runtime.Register ("getRegistrationId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getRegistrationId.()Ljava/lang/String;";
				try {
					// Reads the registration id from the Java object on each access; nothing is
					// cached on the managed side.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/method[@name='clearProfileAttribute' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("clearProfileAttribute", "(Ljava/lang/String;)V", "")]
		public unsafe void ClearProfileAttribute (string? key)
		{
			// The key becomes a local reference, deleted in the finally block after the call.
			IntPtr native_key = JNIEnv.NewString (key);
			const string __id = "clearProfileAttribute.(Ljava/lang/String;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_key);
				// Void call with the single key argument; a Java exception raised here reaches the
				// caller only after the finally block has freed the key reference.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/method[@name='clearProfileAttribute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.salesforce.marketingcloud.mellevex.modules.ModuleIdentifier...']]"
		[global::Android.Runtime.Register ("clearProfileAttribute", "(Ljava/lang/String;[Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;)V", "")]
		public unsafe void ClearProfileAttribute (string? key, params global::Com.Salesforce.Marketingcloud.Mellevex.Modules.ModuleIdentifier[]? modules)
		{
			IntPtr native_key = JNIEnv.NewString (key);
			// The params array of module identifiers is turned into a Java array whose elements
			// are the identifiers' handles.
			IntPtr native_modules = JNIEnv.NewArray (modules);
			const string __id = "clearProfileAttribute.(Ljava/lang/String;[Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_modules);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				// There is no managed array to copy back into when modules is null, so the copy
				// and delete are skipped.
				if (modules != null) {
					// Copies the Java array's elements back into the caller's array, so any
					// element Java changed during the call is seen on the managed side before the
					// reference is dropped.
					JNIEnv.CopyArray (native_modules, modules);
					JNIEnv.DeleteLocalRef (native_modules);
				}
				// Keeps the managed identifiers reachable until their handles are no longer in use
				// by the Java array.
				GC.KeepAlive (modules);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/method[@name='clearProfileAttributes' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("clearProfileAttributes", "(Ljava/util/List;)V", "")]
		public unsafe void ClearProfileAttributes (global::System.Collections.Generic.IList<string?>? keys)
		{
			// Builds a Java List local reference holding the keys; it is deleted after the call
			// like any other argument reference.
			IntPtr native_keys = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (keys);
			const string __id = "clearProfileAttributes.(Ljava/util/List;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_keys);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_keys);
				// The managed list has to outlive the call, because the Java list was built from
				// it.
				GC.KeepAlive (keys);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/method[@name='clearProfileAttributes' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;'] and parameter[2][@type='com.salesforce.marketingcloud.mellevex.modules.ModuleIdentifier...']]"
		[global::Android.Runtime.Register ("clearProfileAttributes", "(Ljava/util/List;[Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;)V", "")]
		public unsafe void ClearProfileAttributes (global::System.Collections.Generic.IList<string?>? keys, params global::Com.Salesforce.Marketingcloud.Mellevex.Modules.ModuleIdentifier[]? modules)
		{
			// Same as the one-argument overload, plus the module array passed as the second
			// argument.
			IntPtr native_keys = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (keys);
			IntPtr native_modules = JNIEnv.NewArray (modules);
			const string __id = "clearProfileAttributes.(Ljava/util/List;[Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_keys);
				__args [1] = new JniArgumentValue (native_modules);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_keys);
				GC.KeepAlive (keys);
				if (modules != null) {
					// Copies any element Java changed back into the caller's module array; this
					// runs only when modules is not null.
					JNIEnv.CopyArray (native_modules, modules);
					JNIEnv.DeleteLocalRef (native_modules);
				}
				GC.KeepAlive (modules);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/method[@name='setProfile' and count(parameter)=3 and parameter[1][@type='com.salesforce.marketingcloud.mellevex.components.identity.Profile'] and parameter[2][@type='com.salesforce.marketingcloud.mellevex.modules.ModuleIdentifier'] and parameter[3][@type='com.salesforce.marketingcloud.mellevex.modules.ModuleIdentifier...']]"
		[global::Android.Runtime.Register ("setProfile", "(Lcom/salesforce/marketingcloud/mellevex/components/identity/Profile;Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;[Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;)V", "")]
		public unsafe void SetProfile (global::Com.Salesforce.Marketingcloud.Mellevex.Components.Identity.Profile? profile, global::Com.Salesforce.Marketingcloud.Mellevex.Modules.ModuleIdentifier module, params global::Com.Salesforce.Marketingcloud.Mellevex.Modules.ModuleIdentifier[]? modules)
		{
			// Only the module array needs a new local reference; profile and module already own
			// Java objects whose handles are borrowed directly.
			IntPtr native_modules = JNIEnv.NewArray (modules);
			const string __id = "setProfile.(Lcom/salesforce/marketingcloud/mellevex/components/identity/Profile;Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;[Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;)V";
			try {
				var __args = stackalloc JniArgumentValue [3];
				// A null profile is passed as a null Java reference.
				__args [0] = new JniArgumentValue ((profile == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) profile).Handle);
				// module is declared non-nullable, yet a null value still passes a null Java
				// reference and is not rejected here.
				__args [1] = new JniArgumentValue ((module == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) module).Handle);
				__args [2] = new JniArgumentValue (native_modules);
				// Java receives the profile, one required module, and then the optional extra
				// modules as a separate array; this matches the signature of one fixed parameter
				// followed by varargs.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				if (modules != null) {
					JNIEnv.CopyArray (native_modules, modules);
					JNIEnv.DeleteLocalRef (native_modules);
				}
				// Each managed wrapper whose handle went into __args is kept alive until the call
				// has returned.
				GC.KeepAlive (profile);
				GC.KeepAlive (module);
				GC.KeepAlive (modules);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/method[@name='setProfile' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[3][@type='com.salesforce.marketingcloud.mellevex.modules.ModuleIdentifier'] and parameter[4][@type='com.salesforce.marketingcloud.mellevex.modules.ModuleIdentifier...']]"
		[global::Android.Runtime.Register ("setProfile", "(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;[Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;)V", "")]
		public unsafe void SetProfile (string? profileId, global::System.Collections.Generic.IDictionary<string?, string?> attributes, global::Com.Salesforce.Marketingcloud.Mellevex.Modules.ModuleIdentifier module, params global::Com.Salesforce.Marketingcloud.Mellevex.Modules.ModuleIdentifier[]? modules)
		{
			// Three local references are made here (id, attributes map, module array), and each is
			// released in the finally block.
			IntPtr native_profileId = JNIEnv.NewString (profileId);
			// The attributes dictionary is copied into a Java Map, so changes to the managed
			// dictionary after this line do not reach the call.
			IntPtr native_attributes = global::Android.Runtime.JavaDictionary<string?, string?>.ToLocalJniHandle (attributes);
			IntPtr native_modules = JNIEnv.NewArray (modules);
			const string __id = "setProfile.(Ljava/lang/String;Ljava/util/Map;Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;[Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;)V";
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_profileId);
				__args [1] = new JniArgumentValue (native_attributes);
				// The required module is borrowed by handle, so it needs no local reference of its
				// own.
				__args [2] = new JniArgumentValue ((module == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) module).Handle);
				__args [3] = new JniArgumentValue (native_modules);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// The id and attributes references are deleted unconditionally; the module array
				// is deleted only inside the null check below.
				JNIEnv.DeleteLocalRef (native_profileId);
				JNIEnv.DeleteLocalRef (native_attributes);
				if (modules != null) {
					JNIEnv.CopyArray (native_modules, modules);
					JNIEnv.DeleteLocalRef (native_modules);
				}
				// attributes, module and modules stay reachable until the Java call has finished
				// with their handles or copies.
				GC.KeepAlive (attributes);
				GC.KeepAlive (module);
				GC.KeepAlive (modules);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/method[@name='setProfile' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;com.salesforce.marketingcloud.mellevex.modules.ModuleIdentifier, com.salesforce.marketingcloud.mellevex.components.identity.Profile&gt;']]"
		[global::Android.Runtime.Register ("setProfile", "(Ljava/util/Map;)V", "")]
		public unsafe void SetProfile (global::System.Collections.Generic.IDictionary<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.ModuleIdentifier, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Identity.Profile?>? identities)
		{
			// Converts a managed map of module identifier to profile into a Java Map; keys and
			// values are sent as handles of their Java objects.
			IntPtr native_identities = global::Android.Runtime.JavaDictionary<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.ModuleIdentifier, global::Com.Salesforce.Marketingcloud.Mellevex.Components.Identity.Profile?>.ToLocalJniHandle (identities);
			const string __id = "setProfile.(Ljava/util/Map;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_identities);
				// One void call applies all the entries of the map at once.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// The map reference is released after the call, and the managed dictionary is kept
				// alive until then.
				JNIEnv.DeleteLocalRef (native_identities);
				GC.KeepAlive (identities);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/method[@name='setProfileAttribute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setProfileAttribute", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void SetProfileAttribute (string? key, string? value)
		{
			// Key and value each become a local reference, and both are deleted after the call.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			const string __id = "setProfileAttribute.(Ljava/lang/String;Ljava/lang/String;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				// A two-string void call with no module list; the overload below adds modules as a
				// Java array.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/method[@name='setProfileAttribute' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.salesforce.marketingcloud.mellevex.modules.ModuleIdentifier...']]"
		[global::Android.Runtime.Register ("setProfileAttribute", "(Ljava/lang/String;Ljava/lang/String;[Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;)V", "")]
		public unsafe void SetProfileAttribute (string? key, string? value, params global::Com.Salesforce.Marketingcloud.Mellevex.Modules.ModuleIdentifier[]? modules)
		{
			// Same as the two-argument overload, plus a Java array made from the params modules.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			IntPtr native_modules = JNIEnv.NewArray (modules);
			const string __id = "setProfileAttribute.(Ljava/lang/String;Ljava/lang/String;[Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;)V";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				__args [2] = new JniArgumentValue (native_modules);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
				if (modules != null) {
					// Copies any element Java changed back into the caller's array, then releases
					// the array reference.
					JNIEnv.CopyArray (native_modules, modules);
					JNIEnv.DeleteLocalRef (native_modules);
				}
				GC.KeepAlive (modules);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/method[@name='setProfileAttributes' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("setProfileAttributes", "(Ljava/util/Map;)V", "")]
		public unsafe void SetProfileAttributes (global::System.Collections.Generic.IDictionary<string?, string?>? attributes)
		{
			// The managed dictionary is converted into a Java Map local reference, so Java gets
			// the entries as they are at this moment.
			IntPtr native_attributes = global::Android.Runtime.JavaDictionary<string?, string?>.ToLocalJniHandle (attributes);
			const string __id = "setProfileAttributes.(Ljava/util/Map;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_attributes);
				// Void call with the map as its only argument.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_attributes);
				GC.KeepAlive (attributes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/method[@name='setProfileAttributes' and count(parameter)=2 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='com.salesforce.marketingcloud.mellevex.modules.ModuleIdentifier...']]"
		[global::Android.Runtime.Register ("setProfileAttributes", "(Ljava/util/Map;[Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;)V", "")]
		public unsafe void SetProfileAttributes (global::System.Collections.Generic.IDictionary<string?, string?>? attributes, params global::Com.Salesforce.Marketingcloud.Mellevex.Modules.ModuleIdentifier[]? modules)
		{
			// Same conversion as the one-argument overload, followed by the module array.
			IntPtr native_attributes = global::Android.Runtime.JavaDictionary<string?, string?>.ToLocalJniHandle (attributes);
			IntPtr native_modules = JNIEnv.NewArray (modules);
			const string __id = "setProfileAttributes.(Ljava/util/Map;[Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_attributes);
				__args [1] = new JniArgumentValue (native_modules);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// The map reference is freed first, and the module array only when modules is not
				// null.
				JNIEnv.DeleteLocalRef (native_attributes);
				GC.KeepAlive (attributes);
				if (modules != null) {
					JNIEnv.CopyArray (native_modules, modules);
					JNIEnv.DeleteLocalRef (native_modules);
				}
				GC.KeepAlive (modules);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/method[@name='setProfileId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setProfileId", "(Ljava/lang/String;)V", "")]
		public unsafe void SetProfileId (string? id)
		{
			// The id becomes a local reference that is released after the call.
			IntPtr native_id = JNIEnv.NewString (id);
			const string __id = "setProfileId.(Ljava/lang/String;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_id);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/method[@name='setProfileId' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.salesforce.marketingcloud.mellevex.modules.ModuleIdentifier...']]"
		[global::Android.Runtime.Register ("setProfileId", "(Ljava/lang/String;[Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;)V", "")]
		public unsafe void SetProfileId (string? id, params global::Com.Salesforce.Marketingcloud.Mellevex.Modules.ModuleIdentifier[]? modules)
		{
			// Same as the one-argument overload, with the module array added as the second
			// argument.
			IntPtr native_id = JNIEnv.NewString (id);
			IntPtr native_modules = JNIEnv.NewArray (modules);
			const string __id = "setProfileId.(Ljava/lang/String;[Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (native_modules);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
				if (modules != null) {
					// Copies any element Java changed back into the caller's array before the
					// array reference is released.
					JNIEnv.CopyArray (native_modules, modules);
					JNIEnv.DeleteLocalRef (native_modules);
				}
				GC.KeepAlive (modules);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/method[@name='setProfileId' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;com.salesforce.marketingcloud.mellevex.modules.ModuleIdentifier, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("setProfileId", "(Ljava/util/Map;)V", "")]
		public unsafe void SetProfileId (global::System.Collections.Generic.IDictionary<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.ModuleIdentifier, string?>? ids)
		{
			// Converts a managed map of module identifier to id string into a Java Map; keys go as
			// handles and values as Java strings.
			IntPtr native_ids = global::Android.Runtime.JavaDictionary<global::Com.Salesforce.Marketingcloud.Mellevex.Modules.ModuleIdentifier, string?>.ToLocalJniHandle (ids);
			const string __id = "setProfileId.(Ljava/util/Map;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_ids);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Freed after the call; the managed dictionary is kept reachable until this point.
				JNIEnv.DeleteLocalRef (native_ids);
				GC.KeepAlive (ids);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/method[@name='toJson' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toJson", "()Lorg/json/JSONObject;", "")]
		public unsafe global::Org.Json.JSONObject? ToJson ()
		{
			// Calls the Java method that builds a JSON object; it takes no arguments.
			const string __id = "toJson.()Lorg/json/JSONObject;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Wraps the returned Java JSON object; the wrapper takes over the local reference,
				// so there is nothing to release here.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Created once per type from the Java class name and the managed type, this table serves
		/// class_ref, the threshold members, construction and every non-virtual call, each looked
		/// up by its __id name-plus-signature string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/identity/Identity", typeof (Identity));
		// Metadata.xml XPath class reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/class[@name='Companion']"
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/identity/Identity$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Returns the Java class handle of the nested companion type, which has its own table,
			/// separate from Identity's.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the base object the companion's own table, so its calls resolve against the
			/// companion class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the companion's class handle as the base runtime's point of reference when
			/// it resolves members.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type that the companion's table was built for.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java companion reference; transfer decides who owns that
			/// reference.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/class[@name='Companion']/constructor[@name='Identity.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.RegisterAttribute (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle that is already set means this instance was bound during base
				// construction, so no second Java object is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// The signature string is written inline here instead of in an __id constant,
					// and the same string must be used again for FinishCreateInstance.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
					// The wrapper takes over the new object's local reference before the Java
					// constructor runs.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// The marker's wrapper is kept alive until its handle has been passed through
					// both creation steps.
					GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.identity']/class[@name='Identity']/class[@name='Companion']/method[@name='getInstance' and count(parameter)=0]"
			public unsafe global::Com.Salesforce.Marketingcloud.Mellevex.Components.Identity.Identity? Instance {
				// The getter calls the Java getInstance through the companion's own table, so a
				// Companion wrapper is needed before any Identity can be read this way.
				[global::Android.Runtime.Register ("getInstance", "()Lcom/salesforce/marketingcloud/mellevex/components/identity/Identity;", "")]
				get {
					const string __id = "getInstance.()Lcom/salesforce/marketingcloud/mellevex/components/identity/Identity;";
					try {
						// Non-virtual call with no arguments.
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						// Wraps the returned handle as an Identity through the wrapping
						// constructor path, taking over the local reference; the return type
						// allows null.
						return global::Java.Lang.Object.GetObject<global::Com.Salesforce.Marketingcloud.Mellevex.Components.Identity.Identity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				// The setter is registered against setInstance, so assigning Instance replaces the
				// Identity held on the Java side.
				[global::Android.Runtime.Register ("setInstance", "(Lcom/salesforce/marketingcloud/mellevex/components/identity/Identity;)V", "")]
				set {
					const string __id = "setInstance.(Lcom/salesforce/marketingcloud/mellevex/components/identity/Identity;)V";
					try {
						var __args = stackalloc JniArgumentValue [1];
						// A null value is passed as a null Java reference; otherwise the
						// Identity's handle is borrowed and not copied.
						__args [0] = new JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
					} finally {
						// The assigned Identity stays reachable until Java has received its
						// handle.
						GC.KeepAlive (value);
					}
				}
			}

			/// <summary>
			/// Built from the companion's nested Java class name and the nested managed type; this
			/// table is the one used by every companion member above.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/identity/Identity$Companion", typeof (Identity.Companion));
		}
	}
}
