// Stand-in for Android.Runtime (Mono.Android, not served here): the JNI layer the bindings are written against.
// No JVM is here: a JNI call writes one line to the log (tag "JNI") and returns a default; strings passed down
// and peers created here get handles so that the log line can show them.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor
        | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector) : this(name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers;
        public bool Conditional;
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        DoNotRegister = 16,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    public static class ResourceIdManager
    {
        /// <summary>
        /// The body is empty here, while Xamarin.Android copies the app's resource ids into the
        /// Resource classes of referenced library assemblies.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Hands back the same delegate, unlike Xamarin.Android, which wraps it so that a managed
        /// exception is passed to Java instead of unwinding through JNI.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg;
        }
    }

    public readonly struct JValue
    {
        readonly long _bits;
        readonly byte _kind;

        JValue(long bits, byte kind)
        {
            _bits = bits;
            _kind = kind;
        }

        public JValue(IntPtr value) : this((long)value, 0) { }
        public JValue(bool value) : this(value ? 1 : 0, 1) { }
        public JValue(int value) : this(value, 2) { }
        public JValue(long value) : this(value, 2) { }
        public JValue(double value) : this(BitConverter.DoubleToInt64Bits(value), 4) { }
        public JValue(IJavaObject value) : this((long)(value?.Handle ?? IntPtr.Zero), 0) { }

        public override string ToString()
        {
            return JniLog.Format(_bits, _kind);
        }
    }

    public static unsafe class JNIEnv
    {
        public static IntPtr NewString(string text) => JniLog.Add(text);
        public static string GetString(IntPtr value, JniHandleOwnership transfer) => JniLog.Get(value) as string;
        /// <summary>
        /// These two forget a handle only if it maps to a string, so method ids and peers stay
        /// registered, whereas Mono.Android deletes the JNI reference whatever it points to.
        /// </summary>
        public static void DeleteLocalRef(IntPtr handle) => JniLog.Remove(handle, typeof(string));
        public static void DeleteGlobalRef(IntPtr handle) => JniLog.Remove(handle, typeof(string));
        /// <summary>
        /// Returns the same handle, whereas JNI creates a separate global reference with a handle
        /// of its own.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr handle) => handle;
        public static IntPtr GetObjectClass(IntPtr handle) => IntPtr.Zero;
        /// <summary>
        /// Gives the .NET full name of a registered string or peer, or java.lang.Object otherwise,
        /// not the class name the JVM would report for the instance.
        /// </summary>
        public static string GetClassNameFromInstance(IntPtr handle) => JniLog.Get(handle)?.GetType().FullName ?? "java.lang.Object";
        /// <summary>
        /// Answers true for any pair, even for the zero class that GetObjectClass returns, whereas
        /// JNI tests the object against the real class.
        /// </summary>
        public static bool IsInstanceOf(IntPtr handle, IntPtr klass) => true;
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value?.Handle ?? IntPtr.Zero;
        public static IntPtr GetMethodID(IntPtr klass, string name, string signature) => JniLog.Add(new JniLog.Method(name, signature));

        public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] parameters)
        {
            JniLog.Write("new " + jniClassName.Substring(jniClassName.LastIndexOf('/') + 1), Array.ConvertAll(parameters ?? new JValue[0], p => p.ToString()));
            return IntPtr.Zero;
        }

        public static void FinishCreateInstance(IntPtr handle, string signature, params JValue[] parameters)
        {
        }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => Call<int>(jobject, jmethod, null);
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call<int>(jobject, jmethod, parms);
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => Call<bool>(jobject, jmethod, null);
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call<bool>(jobject, jmethod, parms);
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => Call<int>(jobject, jmethod, null);
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call<int>(jobject, jmethod, parms);
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => Call<IntPtr>(jobject, jmethod, null);
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call<IntPtr>(jobject, jmethod, parms);

        public static IntPtr NewArray<T>(T[] array) => IntPtr.Zero;
        public static void CopyArray<T>(IntPtr src, T[] dest) { }
        /// <summary>
        /// Always an empty array of the element type (object when that is null), where Mono.Android
        /// copies the items of the Java array.
        /// </summary>
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => Array.CreateInstance(element_type ?? typeof(object), 0);

        static T Call<T>(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            var method = JniLog.Get(jmethod) as JniLog.Method;
            var text = new string[JniLog.CountParameters(method?.Signature)];
            for (var i = 0; i < text.Length && parms != null; i++)
            {
                text[i] = parms[i].ToString();
            }
            JniLog.Write((JniLog.Get(jobject)?.GetType().Name ?? "?") + "." + (method?.Name ?? "?"), text);
            return default;
        }
    }

    // java.util collections seen from C#: with no JVM a Java collection handle is always null.
    public class JavaDictionary
    {
        public static IntPtr ToLocalJniHandle(IDictionary dictionary) => IntPtr.Zero;
    }

    public class JavaDictionary<K, V> : Dictionary<K, V>
    {
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) => IntPtr.Zero;
    }

    public class JavaList<T> : List<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
        public static IntPtr ToLocalJniHandle(IList<T> items) => IntPtr.Zero;
    }

    public class JavaSet<T> : HashSet<T>
    {
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
        public static IntPtr ToLocalJniHandle(ICollection<T> items) => IntPtr.Zero;
    }

    public class JavaCollection<T> : List<T>
    {
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
        public static IntPtr ToLocalJniHandle(ICollection<T> items) => IntPtr.Zero;
    }

    // The handles of this JNI-less layer: strings passed down, method ids and peers created here.
    static class JniLog
    {
        internal sealed record Method(string Name, string Signature);

        static readonly ConcurrentDictionary<IntPtr, object> _refs = new ConcurrentDictionary<IntPtr, object>();
        static long _next = 0x1000;

        internal static IntPtr Add(object value)
        {
            if (value == null)
            {
                return IntPtr.Zero;
            }
            var handle = (IntPtr)System.Threading.Interlocked.Add(ref _next, 8);
            _refs[handle] = value is Java.Lang.Object ? new WeakReference(value) : value;
            return handle;
        }

        internal static object Get(IntPtr handle)
        {
            if (handle == IntPtr.Zero || !_refs.TryGetValue(handle, out var value))
            {
                return null;
            }
            return value is WeakReference weak ? weak.Target : value;
        }

        internal static void Remove(IntPtr handle, Type only)
        {
            if (handle != IntPtr.Zero && (only == null || only.IsInstanceOfType(Get(handle))))
            {
                _refs.TryRemove(handle, out _);
            }
        }

        // Number of parameters in a JNI signature "(Ljava/lang/String;I[B)V".
        internal static int CountParameters(string signature)
        {
            var count = 0;
            for (var i = signature?.IndexOf('(') + 1 ?? 0; i > 0 && i < signature.Length && signature[i] != ')'; i++)
            {
                while (signature[i] == '[')
                {
                    i++;
                }
                if (signature[i] == 'L')
                {
                    i = signature.IndexOf(';', i);
                }
                count++;
            }
            return count;
        }

        internal static string Format(long bits, byte kind)
        {
            switch (kind)
            {
                case 1:
                    return bits != 0 ? "true" : "false";
                case 2:
                    return bits.ToString();
                case 3:
                    return "'" + (char)bits + "'";
                case 4:
                    return BitConverter.Int64BitsToDouble(bits).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            var value = Get((IntPtr)bits);
            return bits == 0 ? "null" : value is string text ? "\"" + text + "\"" : value != null ? value.GetType().Name : "0x" + bits.ToString("x");
        }

        internal static void Write(string member, string[] args)
        {
            Android.Util.Log.Debug("JNI", member + (args == null ? "" : "(" + string.Join(", ", args) + ")") + " -> default (no JVM)");
        }
    }
}
