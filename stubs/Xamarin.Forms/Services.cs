// Stand-in for Xamarin.Forms (not served here): the object model the app runs on; no renderer.
// Device (an Android phone, main thread = MainQueue), DependencyService, MessagingCenter, Command, OnPlatform/OnIdiom.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        // The Android head calls Forms.Init(activity, bundle): nothing to set up without a renderer.
        public static void Init(object activity = null, object bundle = null)
        {
            IsInitialized = true;
        }

        /// <summary>
        /// The flags are dropped in this stub, whereas Xamarin.Forms keeps them in Device.Flags to
        /// switch on the features they name.
        /// </summary>
        public static void SetFlags(params string[] flags)
        {
        }
    }

    public static class Device
    {
        public const string iOS = "iOS";
        public const string Android = "Android";
        public const string UWP = "UWP";
        public const string macOS = "macOS";
        public const string GTK = "GTK";
        public const string Tizen = "Tizen";
        public const string WPF = "WPF";

        /// <summary>
        /// Fixed to Android in this stub; Xamarin.Forms reports the platform the app actually runs
        /// on.
        /// </summary>
        public static string RuntimePlatform => Android;

        public static TargetIdiom Idiom { get; set; } = TargetIdiom.Phone;

        /// <summary>
        /// Always left-to-right in this stub, whereas Xamarin.Forms reports the device's layout
        /// direction.
        /// </summary>
        public static FlowDirection FlowDirection => FlowDirection.LeftToRight;

        public static bool IsInvokeRequired => MainQueue.Instance.MainThread != null && Thread.CurrentThread != MainQueue.Instance.MainThread;

        public static void BeginInvokeOnMainThread(Action action)
        {
            MainQueue.Instance.Post(_ => action(), null);
        }

        public static Task InvokeOnMainThreadAsync(Action action)
        {
            return InvokeOnMainThreadAsync(() =>
            {
                action();
                return true;
            });
        }

        public static Task<T> InvokeOnMainThreadAsync<T>(Func<T> func)
        {
            var tcs = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            BeginInvokeOnMainThread(() =>
            {
                try
                {
                    tcs.SetResult(func());
                }
                catch (Exception e)
                {
                    tcs.SetException(e);
                }
            });
            return tcs.Task;
        }

        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask)
        {
            return InvokeOnMainThreadAsync<Task>(funcTask).Unwrap();
        }

        public static Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask)
        {
            return InvokeOnMainThreadAsync<Task<T>>(funcTask).Unwrap();
        }

        public static Task<SynchronizationContext> GetMainThreadSynchronizationContextAsync()
        {
            return Task.FromResult<SynchronizationContext>(MainQueue.Instance);
        }

        // A real timer whose ticks run on the main queue; it stops when the callback returns false.
        public static void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => BeginInvokeOnMainThread(() =>
            {
                if (callback())
                {
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                }
                else
                {
                    timer.Dispose();
                }
            }), null, interval, Timeout.InfiniteTimeSpan);
        }

        // Android's sizes in device-independent units.
        public static double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            // This is a fixed table, and targetElementType and useOldSizes never change the result
            // here; Xamarin.Forms asks the platform, whose sizes can depend on both.
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Caption: return 12;
                default: return targetElementType == typeof(Button) ? 14 : 14;
            }
        }

        public static double GetNamedSize(NamedSize size, Type targetElementType)
        {
            return GetNamedSize(size, targetElementType, false);
        }

        public static double GetNamedSize(NamedSize size, Element targetElement)
        {
            return GetNamedSize(size, targetElement?.GetType(), false);
        }

        public static void OpenUri(Uri uri)
        {
            // Only shows a toast naming the URI, whereas Xamarin.Forms hands the URI to the system
            // to open it.
            DeviceDialogs.Toast("open " + uri);
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class DependencyAttribute : Attribute
    {
        public DependencyAttribute(Type implementorType)
        {
            Implementor = implementorType;
        }

        internal Type Implementor { get; }
    }

    public static class DependencyService
    {
        static readonly object _lock = new object();
        static readonly List<Type> _types = new List<Type>();
        static readonly Dictionary<Type, object> _globals = new Dictionary<Type, object>();
        static readonly HashSet<Assembly> _scanned = new HashSet<Assembly>();

        public static T Get<T>(DependencyFetchTarget fetchTarget = DependencyFetchTarget.GlobalInstance) where T : class
        {
            lock (_lock)
            {
                if (_globals.TryGetValue(typeof(T), out var existing) && fetchTarget == DependencyFetchTarget.GlobalInstance)
                {
                    return (T)existing;
                }
                var type = Find(typeof(T));
                if (type == null)
                {
                    Scan();
                    type = Find(typeof(T));
                }
                if (type == null)
                {
                    return null;
                }
                var instance = (T)Activator.CreateInstance(type, true);
                if (fetchTarget == DependencyFetchTarget.GlobalInstance)
                {
                    _globals[typeof(T)] = instance;
                }
                return instance;
            }
        }

        public static T Resolve<T>(DependencyFetchTarget fallbackFetchTarget = DependencyFetchTarget.GlobalInstance) where T : class
        {
            return Get<T>(fallbackFetchTarget);
        }

        public static void Register<T>() where T : class
        {
            lock (_lock)
            {
                _types.Add(typeof(T));
            }
        }

        public static void Register<T, TImpl>() where T : class where TImpl : class, T
        {
            lock (_lock)
            {
                _types.Insert(0, typeof(TImpl));
                _globals.Remove(typeof(T));
            }
        }

        public static void RegisterSingleton<T>(T instance) where T : class
        {
            lock (_lock)
            {
                _globals[typeof(T)] = instance;
            }
        }

        static Type Find(Type service)
        {
            return _types.FirstOrDefault(service.IsAssignableFrom);
        }

        // Reads [assembly: Dependency(typeof(X))] from the loaded assemblies not read yet.
        static void Scan()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!_scanned.Add(assembly) || assembly.IsDynamic)
                {
                    continue;
                }
                try
                {
                    foreach (var attribute in assembly.GetCustomAttributes<DependencyAttribute>())
                    {
                        _types.Add(attribute.Implementor);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }

    public class MessagingCenter
    {
        sealed class Subscription
        {
            public WeakReference Subscriber;
            public WeakReference Target;
            public MethodInfo Method;
            public Delegate Strong;
            public Action<object, object> Invoke;
            public object Source;
        }

        static readonly Dictionary<(string, Type, Type), List<Subscription>> _subscriptions = new Dictionary<(string, Type, Type), List<Subscription>>();

        public static MessagingCenter Instance { get; } = new MessagingCenter();

        public static void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class
        {
            Deliver(message, typeof(TSender), typeof(TArgs), sender, args);
        }

        public static void Send<TSender>(TSender sender, string message) where TSender : class
        {
            Deliver(message, typeof(TSender), null, sender, null);
        }

        public static void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback, TSender source = null) where TSender : class
        {
            Add(subscriber, message, typeof(TSender), typeof(TArgs), callback, source, (d, s, a) => ((Action<TSender, TArgs>)d)((TSender)s, (TArgs)a));
        }

        public static void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback, TSender source = null) where TSender : class
        {
            Add(subscriber, message, typeof(TSender), null, callback, source, (d, s, a) => ((Action<TSender>)d)((TSender)s));
        }

        public static void Unsubscribe<TSender, TArgs>(object subscriber, string message) where TSender : class
        {
            Remove(subscriber, message, typeof(TSender), typeof(TArgs));
        }

        public static void Unsubscribe<TSender>(object subscriber, string message) where TSender : class
        {
            Remove(subscriber, message, typeof(TSender), null);
        }

        static void Add(object subscriber, string message, Type sender, Type args, Delegate callback, object source, Action<Delegate, object, object> call)
        {
            if (subscriber == null)
            {
                throw new ArgumentNullException(nameof(subscriber));
            }
            var sub = new Subscription { Subscriber = new WeakReference(subscriber), Source = source };
            if (callback.Target == subscriber)
            {
                // Like the real one: a callback on the subscriber itself does not keep the subscriber alive.
                sub.Target = new WeakReference(callback.Target);
                sub.Method = callback.Method;
                sub.Invoke = (s, a) =>
                {
                    var target = sub.Target.Target;
                    if (target != null)
                    {
                        call(Delegate.CreateDelegate(callback.GetType(), target, sub.Method), s, a);
                    }
                };
            }
            else
            {
                sub.Strong = callback;
                sub.Invoke = (s, a) => call(sub.Strong, s, a);
            }
            lock (_subscriptions)
            {
                var key = (message, sender, args);
                if (!_subscriptions.TryGetValue(key, out var list))
                {
                    _subscriptions[key] = list = new List<Subscription>();
                }
                list.Add(sub);
            }
        }

        static void Remove(object subscriber, string message, Type sender, Type args)
        {
            lock (_subscriptions)
            {
                if (_subscriptions.TryGetValue((message, sender, args), out var list))
                {
                    list.RemoveAll(s => !s.Subscriber.IsAlive || s.Subscriber.Target == subscriber);
                }
            }
        }

        static void Deliver(string message, Type sender, Type args, object senderValue, object argsValue)
        {
            List<Subscription> list;
            lock (_subscriptions)
            {
                if (!_subscriptions.TryGetValue((message, sender, args), out var subs))
                {
                    return;
                }
                subs.RemoveAll(s => !s.Subscriber.IsAlive);
                list = subs.ToList();
            }
            foreach (var sub in list)
            {
                if (sub.Subscriber.IsAlive && (sub.Source == null || ReferenceEquals(sub.Source, senderValue)))
                {
                    sub.Invoke(senderValue, argsValue);
                }
            }
        }
    }

    public class Command : ICommand
    {
        readonly Action<object> _execute;
        readonly Func<object, bool> _canExecute;

        public Command(Action<object> execute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        }

        public Command(Action execute) : this(o => execute())
        {
        }

        public Command(Action<object> execute, Func<object, bool> canExecute) : this(execute)
        {
            _canExecute = canExecute;
        }

        public Command(Action execute, Func<bool> canExecute) : this(o => execute(), o => canExecute())
        {
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }

        public void ChangeCanExecute()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public sealed class Command<T> : Command
    {
        /// <summary>
        /// Execute here runs the action whatever the parameter is, and a parameter counts as valid
        /// if ValueConverter.TryConvert can convert it to T. Xamarin.Forms accepts only null (for a
        /// reference or nullable T) or an instance of T, and skips the action for any other
        /// parameter.
        /// </summary>
        public Command(Action<T> execute) : base(o => execute(Cast(o)), o => Valid(o))
        {
        }

        public Command(Action<T> execute, Func<T, bool> canExecute) : base(o => execute(Cast(o)), o => Valid(o) && canExecute(Cast(o)))
        {
        }

        static T Cast(object o)
        {
            object value = o;
            ValueConverter.TryConvert(ref value, typeof(T));
            return value == null ? default(T) : (T)value;
        }

        static bool Valid(object o)
        {
            object value = o;
            return o == null ? !typeof(T).IsValueType || Nullable.GetUnderlyingType(typeof(T)) != null : ValueConverter.TryConvert(ref value, typeof(T));
        }
    }

    public sealed class ListStringTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            return (value ?? "").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
        }
    }

    [ContentProperty("Value")]
    public sealed class On
    {
        [TypeConverter(typeof(ListStringTypeConverter))]
        public IList<string> Platform { get; set; }

        public object Value { get; set; }
    }

    // The Android value, else Default.
    [ContentProperty("Platforms")]
    public class OnPlatform<T>
    {
        T _default;
        bool _hasDefault;

        public IList<On> Platforms { get; } = new List<On>();

        public T Default
        {
            get { return _default; }
            set
            {
                _default = value;
                _hasDefault = true;
            }
        }

        public T Android
        {
            set { Platforms.Add(new On { Platform = new List<string> { Device.Android }, Value = value }); }
        }

        public T iOS
        {
            set { Platforms.Add(new On { Platform = new List<string> { Device.iOS }, Value = value }); }
        }

        public static implicit operator T(OnPlatform<T> onPlatform)
        {
            foreach (var on in onPlatform.Platforms)
            {
                if (on.Platform != null && on.Platform.Contains(Device.RuntimePlatform))
                {
                    object value = on.Value;
                    return ValueConverter.TryConvert(ref value, typeof(T)) && value != null ? (T)value : default(T);
                }
            }
            return onPlatform._hasDefault ? onPlatform._default : default(T);
        }
    }

    // The Phone value (the device is a phone), else Default.
    public class OnIdiom<T>
    {
        T _phone;
        bool _hasPhone;

        public T Phone
        {
            get { return _phone; }
            set
            {
                _phone = value;
                _hasPhone = true;
            }
        }

        public T Tablet { get; set; }
        public T Desktop { get; set; }
        public T TV { get; set; }
        public T Watch { get; set; }
        public T Default { get; set; }

        public static implicit operator T(OnIdiom<T> onIdiom)
        {
            // Only Tablet and Desktop get their own values here, and they do not fall back to
            // Default when unset; TV and Watch are treated like Phone. Xamarin.Forms returns the
            // TV or Watch value for those idioms, and Default for any idiom whose value is unset.
            switch (Device.Idiom)
            {
                case TargetIdiom.Tablet: return onIdiom.Tablet;
                case TargetIdiom.Desktop: return onIdiom.Desktop;
                default: return onIdiom._hasPhone ? onIdiom._phone : onIdiom.Default;
            }
        }
    }
}
