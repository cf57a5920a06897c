// Stand-in for the Android OS and the phone running the app (no Android here): it starts the Android head as
// Android does (the [Application] class, then the MainLauncher [Activity] through Instrumentation), runs the app's
// main thread (Xamarin.Forms MainQueue, ReactiveUI's main-thread scheduler) and shows the top page as text.
// Commands come one per line on standard input (see Display.cs); after each, once the app is idle, the screen is
// printed on standard output followed by a line ">". Logs of the app and the stand-ins go to standard error.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Runtime;
using Activity = Android.App.Activity;
using ReactiveUI;
using Xamarin.Forms.Internals;

namespace AndroidHost
{
    public static class Program
    {
        static readonly List<string> _errors = new List<string>();
        static TextWriter _screen;
        static int _quietMs = 400;

        public static int Main(string[] args)
        {
            _screen = new StreamWriter(Console.OpenStandardOutput(), new UTF8Encoding(false)) { AutoFlush = true };
            Console.SetOut(Console.Error);
            if (int.TryParse(Environment.GetEnvironmentVariable("HOST_QUIET_MS"), out var quiet))
            {
                _quietMs = quiet;
            }
            HttpWatch.Start();
            // The phone's locale: a Dominican phone (the app formats its amounts with the current culture).
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("es-DO");
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = CultureInfo.DefaultThreadCurrentCulture;
            AppDomain.CurrentDomain.UnhandledException += (s, e) => Console.Error.WriteLine("E/AndroidRuntime: FATAL " + e.ExceptionObject);
            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += (s, e) => Console.Error.WriteLine("W/AndroidHost: unobserved " + e.Exception);

            // The app's main thread is this one.
            var queue = MainQueue.Instance;
            queue.MainThread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(queue);
            RxApp.MainThreadScheduler = new SynchronizationContextScheduler(queue);
            RxApp.DefaultExceptionHandler = Observer.Create<Exception>(Report);

            // Launch: the application, then the launcher activity, as Android reads them from the manifest.
            var head = Assembly.Load("AppShopingCart.Android");
            var instrumentation = new Instrumentation();
            Activity activity = null;
            Run(() =>
            {
                var appType = head.GetExportedTypes().First(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
                var application = (Application)Activator.CreateInstance(appType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                    new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }, null);
                instrumentation.CallApplicationOnCreate(application);
                var activityType = head.GetExportedTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
                activity = (Activity)Activator.CreateInstance(activityType);
                instrumentation.CallActivityOnCreate(activity, null);
            });
            Run(() => instrumentation.CallActivityOnStart(activity));
            Run(() => instrumentation.CallActivityOnResume(activity));
            Show(null);

            var lines = new BlockingCollection<string>();
            new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                {
                    lines.Add(line);
                }
                lines.CompleteAdding();
            }) { IsBackground = true, Name = "stdin" }.Start();

            while (true)
            {
                string command;
                while (!lines.TryTake(out command, 20))
                {
                    if (lines.IsCompleted)
                    {
                        return 0;
                    }
                    Pump();
                }
                command = command.Trim();
                if (command == "quit")
                {
                    Run(() => instrumentation.CallActivityOnPause(activity));
                    Run(() => instrumentation.CallActivityOnStop(activity));
                    return 0;
                }
                string notice = null;
                if (command.Length > 0)
                {
                    Run(() => notice = Display.Execute(command, activity));
                }
                Show(notice);
            }
        }

        // Runs app code on the main thread; what it throws is shown as an error, the device goes on.
        static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Report(e);
            }
        }

        internal static void Report(Exception e)
        {
            e = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
            Console.Error.WriteLine("E/AndroidHost: " + e);
            lock (_errors)
            {
                _errors.Add("! error: " + e.GetType().Name + ": " + e.Message.Split('\n')[0].Trim());
            }
        }

        static bool Pump()
        {
            bool ran = false;
            while (true)
            {
                try
                {
                    return MainQueue.Instance.RunPending() || ran;
                }
                catch (Exception e)
                {
                    ran = true;
                    Report(e);
                }
            }
        }

        // Waits until the main queue is empty and no HTTP request is in flight for the quiet period (at most 15 s).
        static void Settle()
        {
            var clock = Stopwatch.StartNew();
            var quietSince = clock.ElapsedMilliseconds;
            while (clock.ElapsedMilliseconds < 15000)
            {
                if (Pump() || HttpWatch.InFlight > 0)
                {
                    quietSince = clock.ElapsedMilliseconds;
                }
                else if (clock.ElapsedMilliseconds - quietSince >= _quietMs)
                {
                    return;
                }
                MainQueue.Instance.WaitForWork(TimeSpan.FromMilliseconds(10));
            }
        }

        static void Show(string notice)
        {
            Settle();
            var output = new List<string>();
            if (notice != null)
            {
                output.Add(notice);
            }
            lock (_errors)
            {
                output.AddRange(_errors);
                _errors.Clear();
            }
            try
            {
                output.AddRange(Display.Render());
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("E/AndroidHost: screen " + e);
                output.Add("! error: screen: " + e.Message);
            }
            foreach (var line in output)
            {
                _screen.WriteLine(line);
            }
            _screen.WriteLine(">");
        }
    }

    // Counts the HTTP requests in flight (the core's HttpClient reports them to "HttpHandlerDiagnosticListener").
    sealed class HttpWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
    {
        static int _inFlight;

        public static int InFlight => Volatile.Read(ref _inFlight);

        public static void Start()
        {
            DiagnosticListener.AllListeners.Subscribe(new HttpWatch());
        }

        public void OnNext(DiagnosticListener listener)
        {
            if (listener.Name == "HttpHandlerDiagnosticListener")
            {
                listener.Subscribe(this, (Predicate<string>)(_ => true));
            }
        }

        public void OnNext(KeyValuePair<string, object> e)
        {
            if (e.Key == "System.Net.Http.HttpRequestOut.Start")
            {
                Interlocked.Increment(ref _inFlight);
            }
            else if (e.Key == "System.Net.Http.HttpRequestOut.Stop")
            {
                Interlocked.Decrement(ref _inFlight);
            }
        }

        public void OnCompleted()
        {
        }

        public void OnError(Exception error)
        {
        }
    }
}
