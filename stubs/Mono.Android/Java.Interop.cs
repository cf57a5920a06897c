// Stand-in for Java.Interop (part of Mono.Android, not served here): peer members, references and argument values of
// the JNI layer. No JVM is here: each JNI call writes one line to the log and returns a default.
using System;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>
    /// Peer types of the JNI layer with no JVM behind them. JniPeerMembers.Call is the single path
    /// for instance methods, static methods and static field reads: it logs the member and its
    /// arguments through JniLog and returns the default of the result type, where the real library
    /// would invoke Java. Callers therefore get false, zero or an invalid reference from every
    /// call.
    /// </summary>
    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
        JniPeerMembers JniPeerMembers { get; }
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }

        public bool IsValid => Handle != IntPtr.Zero;
    }

    // One JNI argument: a reference, a boolean or a number (kept as bits for the log line).
    public readonly struct JniArgumentValue
    {
        readonly long _bits;
        readonly byte _kind;

        JniArgumentValue(long bits, byte kind)
        {
            _bits = bits;
            _kind = kind;
        }

        public JniArgumentValue(IntPtr value) : this((long)value, 0) { }
        public JniArgumentValue(bool value) : this(value ? 1 : 0, 1) { }
        public JniArgumentValue(sbyte value) : this(value, 2) { }
        public JniArgumentValue(char value) : this(value, 3) { }
        public JniArgumentValue(short value) : this(value, 2) { }
        public JniArgumentValue(int value) : this(value, 2) { }
        public JniArgumentValue(long value) : this(value, 2) { }
        public JniArgumentValue(float value) : this(BitConverter.DoubleToInt64Bits(value), 4) { }
        public JniArgumentValue(double value) : this(BitConverter.DoubleToInt64Bits(value), 4) { }
        public JniArgumentValue(JniObjectReference value) : this(value.Handle) { }

        public override string ToString()
        {
            return JniLog.Format(_bits, _kind);
        }
    }

    public sealed class JniType
    {
        internal JniType(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// Always the default, invalid reference here; the real JniType holds a reference to the
        /// loaded Java class.
        /// </summary>
        public JniObjectReference PeerReference => default;
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType(jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniStaticFields StaticFields { get; }

        internal string ShortName => JniPeerTypeName.Substring(JniPeerTypeName.LastIndexOf('/') + 1);

        // Logs "Type.member(args)" for an encoded member "name.(sig)ret" and returns the default of T.
        internal unsafe T Call<T>(string encodedMember, JniArgumentValue* args)
        {
            var dot = encodedMember.IndexOf('.');
            var name = dot < 0 ? encodedMember : encodedMember.Substring(0, dot);
            var sig = dot < 0 ? "" : encodedMember.Substring(dot + 1);
            var text = new string[JniLog.CountParameters(sig)];
            for (var i = 0; i < text.Length && args != null; i++)
            {
                text[i] = args[i].ToString();
            }
            JniLog.Write(name == "new" ? "new " + ShortName : ShortName + "." + name, sig.StartsWith("(") ? text : null);
            return default;
        }
    }

    public sealed class JniInstanceMethods
    {
        readonly JniPeerMembers _members;

        internal JniInstanceMethods(JniPeerMembers members)
        {
            _members = members;
        }

        public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
        {
            return _members.Call<JniObjectReference>("new." + constructorSignature, parameters);
        }

        /// <summary>
        /// The body is empty here, while the real method runs the Java constructor on the new
        /// instance. Only StartCreateInstance writes a "new" line.
        /// </summary>
        public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
        {
        }

        public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<int>(encodedMember, parameters);
        public unsafe void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<int>(encodedMember, parameters);
        public unsafe void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<int>(encodedMember, parameters);
        public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<JniObjectReference>(encodedMember, parameters);
        public unsafe JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<JniObjectReference>(encodedMember, parameters);
        public unsafe JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<JniObjectReference>(encodedMember, parameters);
        public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<bool>(encodedMember, parameters);
        public unsafe bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<bool>(encodedMember, parameters);
        public unsafe bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<bool>(encodedMember, parameters);
        public unsafe int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<int>(encodedMember, parameters);
        public unsafe int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<int>(encodedMember, parameters);
        public unsafe int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Call<int>(encodedMember, parameters);
    }

    public sealed class JniStaticMethods
    {
        readonly JniPeerMembers _members;

        internal JniStaticMethods(JniPeerMembers members)
        {
            _members = members;
        }

        public unsafe void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => _members.Call<int>(encodedMember, parameters);
        public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => _members.Call<JniObjectReference>(encodedMember, parameters);
        public unsafe bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => _members.Call<bool>(encodedMember, parameters);
        public unsafe int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => _members.Call<int>(encodedMember, parameters);
    }

    public sealed class JniStaticFields
    {
        readonly JniPeerMembers _members;

        internal JniStaticFields(JniPeerMembers members)
        {
            _members = members;
        }

        /// <summary>
        /// Passes no arguments and returns the default reference, so the caller never gets a Java
        /// object; the real method reads the static field.
        /// </summary>
        public unsafe JniObjectReference GetObjectValue(string encodedMember) => _members.Call<JniObjectReference>(encodedMember, null);
    }

    // Keeps the one listener object behind a binding's C# events (as the generated event accessors expect).
    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator,
            Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            if (implementor?.Target is not TImplementor impl)
            {
                impl = creator();
                implementor = new WeakReference(impl, true);
                setListener(impl);
            }
            add(impl);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty,
            Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            if (implementor?.Target is not TImplementor impl)
            {
                return;
            }
            remove(impl);
            if (empty(impl))
            {
                unsetListener(impl);
                implementor = null;
                impl.Dispose();
            }
        }
    }
}
