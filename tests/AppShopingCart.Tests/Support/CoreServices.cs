/*
 * Starts ShopApi inside the test process on a free local port and builds the core services the way
 * AppBoostrapper builds them. All of them share one environment, device, caching service, Kart and
 * SessionService, all pointed at that server. The core's HttpClient is static, so the whole set is
 * built once, lazily, on the first read of Current, and every later test in the process reuses it,
 * including the server's state.
 */
using System;
using System.IO;
using System.Linq;
using AppShopingCart.Core.Services;
using AppShopingCart.Core.Services.Interface;
using Microsoft.AspNetCore.Builder;

namespace AppShopingCart.Tests.Support
{
    // ShopApi started in this process on 127.0.0.1 and the core services built as AppBoostrapper builds them.
    // The core's HttpClient is static, so the services are built once per test process.
    public static class CoreServices
    {
        /// <summary>
        /// Lazy&lt;T&gt; in its default mode runs Create only once, even when tests on several
        /// threads read Current at the same time.
        /// </summary>
        static readonly Lazy<CoreServices.Set> _set = new Lazy<Set>(Create);

        public static Set Current => _set.Value;

        public class Set
        {
            public WebApplication Server;
            public Kart Kart;
            public SessionService Session;
            public ProductService Product;
            public CartService Cart;
            public AccountService Account;
            public StoreService Store;
            public SettingService Setting;
        }

        static Set Create()
        {
            // HOME points at a fresh temporary directory, so anything this process resolves from
            // HOME starts empty.
            Environment.SetEnvironmentVariable("HOME", Directory.CreateTempSubdirectory("home").FullName);
            // Port 0 lets the operating system pick a free port.
            var server = ShopApi.Server.Build(new[] { "--urls", "http://127.0.0.1:0" });
            server.StartAsync().GetAwaiter().GetResult();
            // After StartAsync, server.Urls holds the bound address with its real port.
            // SHOP_API_URL is set just for the EnvironmentService construction and cleared right
            // after.
            Environment.SetEnvironmentVariable("SHOP_API_URL", server.Urls.First());
            var environment = new EnvironmentService(RunEnvironment.Production);
            Environment.SetEnvironmentVariable("SHOP_API_URL", null);
            var device = new DeviceService("core-tests-device");
            var caching = new CachingService();
            var kart = new Kart();
            // The session is built with the same Kart, and each service gets this one session.
            var session = new SessionService(environment, device, caching, kart);
            return new Set
            {
                Server = server,
                Kart = kart,
                Session = session,
                Product = new ProductService(environment, device, caching, session),
                Cart = new CartService(environment, device, session),
                Account = new AccountService(environment, device, session),
                Store = new StoreService(environment, device, session),
                Setting = new SettingService(environment, device, caching, session),
            };
        }
    }
}
