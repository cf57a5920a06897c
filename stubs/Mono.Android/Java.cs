// Stand-in for the Java.*, Org.Json and Kotlin types of Mono.Android and its Kotlin bindings (not served here):
// peers of Java objects with no JVM behind them. Constructors and Dispose never throw.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    /// <summary>
    /// Java, Org.Json and Kotlin peers reduced to plain handles with no JVM behind them.
    /// Java.Lang.Object takes its handle from JniLog and drops it there, where the real peers hold
    /// JNI references.
    /// </summary>
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));
        IntPtr _handle;

        public Object()
        {
            // No Java instance is created: the handle comes from JniLog, where the real
            // constructor makes the Java object through JNI.
            _handle = JniLog.Add(this);
        }

        // A transferred null reference is a peer whose Java side could not be made (no JVM): it gets a handle of its own.
        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            _handle = handle == IntPtr.Zero && transfer != JniHandleOwnership.DoNotTransfer ? JniLog.Add(this) : handle;
        }

        public IntPtr Handle => _handle;

        public JniObjectReference PeerReference => new JniObjectReference(_handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            _handle = value != IntPtr.Zero ? value : JniLog.Add(this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            return JniLog.Get(handle) as T;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            return GetObject<T>(handle, transfer);
        }

        ~Object()
        {
            JniLog.Remove(_handle, null);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            JniLog.Remove(_handle, null);
            _handle = IntPtr.Zero;
        }
    }

    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject
    {
        public Throwable()
        {
        }

        public Throwable(string message) : base(message)
        {
        }

        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }

        /// <summary>
        /// The body is empty here; the real Throwable releases its Java peer on Dispose.
        /// </summary>
        public void Dispose()
        {
        }
    }

    [Register("java/lang/Exception", DoNotGenerateAcw = true)]
    public class Exception : Throwable
    {
        public Exception()
        {
        }

        public Exception(string message) : base(message)
        {
        }

        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}

namespace Java.Util
{
    [Register("java/util/Date", DoNotGenerateAcw = true)]
    public class Date : Java.Lang.Object
    {
        public Date()
        {
        }

        protected Date(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    [Register("java/util/EnumSet", DoNotGenerateAcw = true)]
    public abstract class EnumSet : Java.Lang.Object
    {
        protected EnumSet(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}

namespace Java.Util.Concurrent
{
    [Register("java/util/concurrent/ExecutorService", DoNotGenerateAcw = true)]
    public interface IExecutorService : IJavaObject, IJavaPeerable
    {
    }
}

namespace Org.Json
{
    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public class JSONObject : Java.Lang.Object
    {
        public JSONObject()
        {
        }

        protected JSONObject(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}

namespace Kotlin.Jvm.Internal
{
    [Register("kotlin/jvm/internal/DefaultConstructorMarker", DoNotGenerateAcw = true)]
    public sealed class DefaultConstructorMarker : Java.Lang.Object
    {
        internal DefaultConstructorMarker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}

namespace Kotlin.Jvm.Functions
{
    [Register("kotlin/jvm/functions/Function0", DoNotGenerateAcw = true)]
    public interface IFunction0 : IJavaObject, IJavaPeerable
    {
        Java.Lang.Object Invoke();
    }
}

namespace Kotlin.Reflect
{
    [Register("kotlin/reflect/KClass", DoNotGenerateAcw = true)]
    public interface IKClass : IJavaObject, IJavaPeerable
    {
    }
}
