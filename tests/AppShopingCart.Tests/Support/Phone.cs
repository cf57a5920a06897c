/*
 * Starts the ShopApi web server in-process on a free loopback port, then runs the AndroidHost stub
 * as a child dotnet process aimed at that server, with its own temporary HOME. Tests drive the
 * host by writing command lines to its standard input. Each reply is read up to a line holding
 * only ">" and kept as Screen. WaitFor polls with "screen" commands until some text appears.
 * Restart swaps only the host process, and Dispose stops the host before the server.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Xunit.Sdk;

namespace AppShopingCart.Tests.Support
{
    // The app on the text-screen phone (stubs/AndroidHost, a child process) against a fresh ShopApi started here.
    public sealed class Phone : IDisposable
    {
        /// <summary>
        /// Resolved once per test run. If no AppShopingCart.sln is found above the base directory,
        /// the path is taken relative to the current directory.
        /// </summary>
        static readonly string _hostDll = FindHost();

        readonly WebApplication _server;
        readonly string _home;
        Process _host;

        public Phone()
        {
            // Port 0 lets the OS pick a free port, so the real URL exists only after StartAsync
            // completes, which is why it is read afterwards.
            _server = ShopApi.Server.Build(new[] { "--urls", "http://127.0.0.1:0" });
            _server.StartAsync().GetAwaiter().GetResult();
            ServerUrl = _server.Urls.First();
            // Kept for the life of this Phone, so anything the app stores under HOME survives
            // Restart.
            _home = Directory.CreateTempSubdirectory("phone").FullName;
            Start();
        }

        public string ServerUrl { get; }

        // The demo user signed in on the login page that the home opens for a guest.
        public static Phone SignedIn(string password = "Demo1234")
        {
            var phone = new Phone();
            phone.WaitFor("¿Olvidaste tu contraseña?");
            phone.Do("type Correo electrónico demo@shop.example");
            phone.Do("type Contraseña " + password);
            phone.WaitFor("tabs:");
            return phone;
        }

        // A menu entry's page, once it shows the text.
        public string Open(string entry, string shows)
        {
            Do("menu");
            Do("select " + entry);
            return WaitFor(shows);
        }

        // The last screen the host printed.
        public string Screen { get; private set; }

        // Sends one command line and returns the screen printed after it.
        public string Do(string command)
        {
            _host.StandardInput.WriteLine(command);
            return Read();
        }

        // Asks for the screen until it shows the text; fails with the last screen.
        public string WaitFor(string text, int seconds = 15)
        {
            var clock = Stopwatch.StartNew();
            // The current screen is checked before any command is sent, so text that is already
            // shown returns at once. The timeout is checked before each poll, so one slow Read can
            // push past it.
            while (!Screen.Contains(text))
            {
                if (clock.Elapsed.TotalSeconds > seconds)
                {
                    throw new XunitException("\"" + text + "\" did not show; the screen:\n" + Screen);
                }
                Thread.Sleep(100);
                Do("screen");
            }
            return Screen;
        }

        // The app again on the same phone (same HOME, same server): a new host process.
        public void Restart()
        {
            // Stop must run first because Start overwrites _host.
            Stop();
            Start();
        }

        public void Dispose()
        {
            Stop();
            // The host is stopped while the server still answers its requests.
            _server.StopAsync().GetAwaiter().GetResult();
            _server.DisposeAsync().AsTask().GetAwaiter().GetResult();
        }

        void Start()
        {
            var info = new ProcessStartInfo("dotnet", "\"" + _hostDll + "\"")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8,
                UseShellExecute = false,
            };
            info.Environment["SHOP_API_URL"] = ServerUrl;
            info.Environment["SHOP_SITE_URL"] = ServerUrl + "/site";
            info.Environment["HOME"] = _home;
            info.Environment["HOST_QUIET_MS"] = "150";
            _host = Process.Start(info);
            // Standard error is drained and discarded so a full error pipe cannot block the host.
            _host.ErrorDataReceived += (s, e) => { };
            _host.BeginErrorReadLine();
            // Takes in the startup screen, so Screen is set before the first WaitFor calls
            // Contains on it.
            Read();
        }

        void Stop()
        {
            if (_host == null)
            {
                return;
            }
            try
            {
                // Exceptions from a process that is already exiting are swallowed. _host is still
                // disposed and nulled, so calling Stop twice does nothing.
                if (!_host.HasExited)
                {
                    _host.StandardInput.WriteLine("quit");
                    // The host gets 5 s to exit after "quit", then its whole process tree is
                    // killed.
                    if (!_host.WaitForExit(5000))
                    {
                        _host.Kill(true);
                    }
                }
            }
            catch (Exception)
            {
            }
            _host.Dispose();
            _host = null;
        }

        // Reads lines until the ">" line that ends a screen (60 s at most).
        string Read()
        {
            var screen = new StringBuilder();
            // Reading runs on a worker task so the 60 s wait below can give up.
            var reading = Task.Run(() =>
            {
                string line;
                while ((line = _host.StandardOutput.ReadLine()) != null && line != ">")
                {
                    screen.AppendLine(line);
                }
                // The result is true only if ">" was reached. Null means the host closed its
                // output, which fails too.
                return line != null;
            });
            if (!reading.Wait(TimeSpan.FromSeconds(60)) || !reading.Result)
            {
                throw new XunitException("the phone stopped answering; last output:\n" + screen);
            }
            Screen = screen.ToString();
            return Screen;
        }

        static string FindHost()
        {
            // The host is built with the same configuration as this test assembly, with Debug as
            // the fallback.
            var configuration = typeof(Phone).Assembly.GetCustomAttribute<AssemblyConfigurationAttribute>()?.Configuration ?? "Debug";
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "AppShopingCart.sln")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir?.FullName ?? ".", "stubs", "AndroidHost", "bin", configuration, "net10.0", "AndroidHost.dll");
        }
    }
}
