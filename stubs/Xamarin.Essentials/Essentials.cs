// Stand-in for Xamarin.Essentials (not served here): the members that the app and its core call, doing the
// real work on this machine. SecureStorage keeps its values in a file under the user's profile, Connectivity
// reports this machine's network, DeviceInfo/AppInfo give an Android phone's values, and Launcher/PhoneDialer
// hand the URI they are asked to open to the device (written to the console and kept for the screen).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Values here come from this machine, unlike the library's platform ones. Connectivity reports
    /// only Internet or None, from NetworkInterface.GetIsNetworkAvailable, and never Local,
    /// ConstrainedInternet or Unknown. DeviceInfo.Name is this machine's name.
    /// </summary>
    public enum NetworkAccess
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess access)
        {
            NetworkAccess = access;
        }

        public NetworkAccess NetworkAccess { get; }
    }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess => NetworkInterface.GetIsNetworkAvailable() ? NetworkAccess.Internet : NetworkAccess.None;

        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged
        {
            add
            {
                lock (_handlers)
                {
                    if (_handlers.Count == 0)
                    {
                        NetworkChange.NetworkAvailabilityChanged += OnAvailabilityChanged;
                    }
                    _handlers.Add(value);
                }
            }
            remove
            {
                lock (_handlers)
                {
                    _handlers.Remove(value);
                    if (_handlers.Count == 0)
                    {
                        NetworkChange.NetworkAvailabilityChanged -= OnAvailabilityChanged;
                    }
                }
            }
        }

        static readonly List<EventHandler<ConnectivityChangedEventArgs>> _handlers = new List<EventHandler<ConnectivityChangedEventArgs>>();

        static void OnAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            EventHandler<ConnectivityChangedEventArgs>[] handlers;
            lock (_handlers)
            {
                handlers = _handlers.ToArray();
            }
            var args = new ConnectivityChangedEventArgs(e.IsAvailable ? NetworkAccess.Internet : NetworkAccess.None);
            foreach (var handler in handlers)
            {
                // Handlers are called with a null sender. The array is copied under the lock, so a
                // handler may unsubscribe while they run.
                handler(null, args);
            }
        }
    }

    public static class SecureStorage
    {
        static readonly object _gate = new object();

        /// <summary>
        /// The file holds the values as plain JSON text, whereas the platform SecureStorage
        /// encrypts them.
        /// </summary>
        static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".appshopingcart", "securestorage.json");

        static Dictionary<string, string> Read()
        {
            var path = FilePath;
            return File.Exists(path)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }

        static void Write(Dictionary<string, string> values)
        {
            var path = FilePath;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, JsonConvert.SerializeObject(values));
        }

        public static Task<string> GetAsync(string key)
        {
            lock (_gate)
            {
                return Task.FromResult(Read().TryGetValue(key, out var value) ? value : null);
            }
        }

        public static Task SetAsync(string key, string value)
        {
            lock (_gate)
            {
                var values = Read();
                values[key] = value;
                Write(values);
            }
            return Task.CompletedTask;
        }

        public static bool Remove(string key)
        {
            lock (_gate)
            {
                var values = Read();
                var removed = values.Remove(key);
                Write(values);
                return removed;
            }
        }

        public static void RemoveAll()
        {
            lock (_gate)
            {
                Write(new Dictionary<string, string>());
            }
        }
    }

    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        readonly string _name;

        DevicePlatform(string name)
        {
            _name = name;
        }

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

        public bool Equals(DevicePlatform other) => _name == other._name;

        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);

        public override int GetHashCode() => _name?.GetHashCode() ?? 0;

        public override string ToString() => _name ?? string.Empty;

        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);

        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }

    public enum DeviceIdiom
    {
        Unknown,
        Phone,
        Tablet
    }

    public enum DeviceType
    {
        Unknown,
        Physical,
        Virtual
    }

    public static class DeviceInfo
    {
        public static string Name => Environment.MachineName;

        public static string Model => "Pixel 7";

        public static string Manufacturer => "Google";

        public static string VersionString => "13";

        public static Version Version => new Version(13, 0);

        public static DevicePlatform Platform => DevicePlatform.Android;

        public static DeviceIdiom Idiom => DeviceIdiom.Phone;

        public static DeviceType DeviceType => DeviceType.Physical;
    }

    public static class AppInfo
    {
        public static string VersionString => "1.0";

        public static string BuildString => "1";
    }

    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Disabled,
        Granted,
        Restricted
    }

    public static class Launcher
    {
        // What the device was asked to open, newest last: the host's screen shows it.
        public static List<string> Opened { get; } = new List<string>();

        public static Task<bool> OpenAsync(string uri)
        {
            lock (Opened)
            {
                Opened.Add(uri);
            }
            Console.WriteLine("[device] open " + uri);
            return Task.FromResult(true);
        }

        public static Task<bool> OpenAsync(Uri uri) => OpenAsync(uri.OriginalString);
    }

    public static class PhoneDialer
    {
        public static void Open(string number)
        {
            // The number is not checked here: Xamarin.Essentials throws ArgumentNullException for
            // a null or blank number, while this stub opens "tel:" with it.
            Launcher.OpenAsync("tel:" + number);
        }
    }
}
