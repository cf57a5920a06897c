// Stand-in for the shop's REST API server (the app's back end, not part of the repo): every route of the five
// Refit interfaces of AppShopingCart.Core, state kept in memory and seeded from data.json, answers computed from it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ShopApi
{
    public static class Server
    {
        public const string DefaultUrl = "http://127.0.0.1:5080";

        // Builds the server with fresh state seeded from data.json; `--urls` sets the address (port 0 = any free port).
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            if (string.IsNullOrEmpty(builder.Configuration["urls"]))
            {
                builder.WebHost.UseUrls(DefaultUrl);
            }
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            var app = builder.Build();
            var dataFile = Path.Combine(Path.GetDirectoryName(typeof(Server).Assembly.Location), "data.json");
            new Shop(JObject.Parse(File.ReadAllText(dataFile))).Map(app);
            return app;
        }

        public static async Task Main(string[] args)
        {
            var app = Build(args);
            await app.StartAsync();
            Console.WriteLine("ShopApi listening on " + string.Join(", ", app.Urls));
            await app.WaitForShutdownAsync();
        }
    }

    public class ShopError : Exception
    {
        public bool Auth { get; }

        public ShopError(string message, bool auth = false) : base(message)
        {
            Auth = auth;
        }
    }

    // One request: route values, headers and JSON body, decoded the way the app encodes them.
    public sealed class Req
    {
        private readonly Shop _shop;

        public HttpContext Ctx { get; }
        public JObject Body { get; }

        public Req(Shop shop, HttpContext ctx, string body)
        {
            _shop = shop;
            Ctx = ctx;
            Body = string.IsNullOrWhiteSpace(body) ? new JObject() : JObject.Parse(body);
        }

        public string Route(string name)
        {
            var v = Ctx.Request.RouteValues[name] as string;
            return v == null ? null : Uri.UnescapeDataString(v);
        }

        public string RouteB64(string name) => Shop.Dec(Route(name));

        public string Header(string name)
        {
            string v = Ctx.Request.Headers[name];
            return string.IsNullOrEmpty(v) ? null : v;
        }

        public string HeaderB64(string name) => Shop.Dec(Header(name));

        public string Str(string name, JObject o = null) => Shop.S((o ?? Body)[name]);

        public string StrB64(string name, JObject o = null) => Shop.Dec(Str(name, o));

        public JObject Account => _shop.Session(HeaderB64("client"));

        public JObject User => Account ?? throw new ShopError(Shop.AuthMessage, true);
    }

    public partial class Shop
    {
        public const string AuthMessage = "Requiere que el usuario este registrado para continuar.";
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private readonly object _lock = new object();
        private readonly JObject _data;
        private readonly Dictionary<string, JObject> _sessions = new Dictionary<string, JObject>();
        private WebApplication _app;

        public Shop(JObject data)
        {
            _data = data;
            foreach (JObject u in Accounts)
            {
                InitAccount(u);
            }
        }

        private JArray Accounts => (JArray)_data["accounts"];
        private JArray Products => (JArray)_data["products"];
        private string BaseImg => (string)_data["base_img"];

        public void Map(WebApplication app)
        {
            _app = app;
            MapAccount();
            MapCart();
            MapCatalogue();
        }

        private void Get(string route, Func<Req, JObject> handler) =>
            _app.MapGet(route + "/{token?}", (RequestDelegate)(ctx => Run(ctx, handler)));

        private void Post(string route, Func<Req, JObject> handler) =>
            _app.MapPost(route + "/{token?}", (RequestDelegate)(ctx => Run(ctx, handler)));

        private async Task Run(HttpContext ctx, Func<Req, JObject> handler)
        {
            string body = await new StreamReader(ctx.Request.Body, Encoding.UTF8).ReadToEndAsync();
            JObject res;
            try
            {
                var req = new Req(this, ctx, body);
                lock (_lock)
                {
                    res = handler(req) ?? new JObject();
                }
                foreach (var (k, v) in new[] { ("found", true), ("auth_required", false), ("error", false) })
                {
                    res[k] ??= v;
                }
                res["message"] ??= "";
            }
            catch (ShopError e)
            {
                res = new JObject { ["found"] = false, ["auth_required"] = e.Auth, ["error"] = true, ["message"] = e.Message };
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"ShopApi {ctx.Request.Method} {ctx.Request.Path}: {e}");
                res = new JObject { ["found"] = false, ["auth_required"] = false, ["error"] = true, ["message"] = "Solicitud no válida." };
            }
            ctx.Response.ContentType = "application/json; charset=utf-8";
            await ctx.Response.WriteAsync(res.ToString(Formatting.None));
        }

        // ---- helpers shared by the areas ----

        public static string Dec(string v)
        {
            if (string.IsNullOrEmpty(v))
            {
                return v;
            }
            try
            {
                var s = Encoding.UTF8.GetString(Convert.FromBase64String(v));
                return s.Any(c => c == '\uFFFD' || (char.IsControl(c) && c != '\n' && c != '\r' && c != '\t')) ? v : s;
            }
            catch (FormatException)
            {
                return v;
            }
        }

        public static string S(JToken t) => t == null || t.Type == JTokenType.Null ? null : (string)t;

        public static decimal N(JToken t)
        {
            if (t == null || t.Type == JTokenType.Null)
            {
                return 0;
            }
            if (t.Type == JTokenType.Integer || t.Type == JTokenType.Float)
            {
                return (decimal)t;
            }
            if (t.Type == JTokenType.Boolean)
            {
                return (bool)t ? 1 : 0;
            }
            return decimal.TryParse((string)t, NumberStyles.Number, Inv, out var d) ? d : 0;
        }

        public static string Money(decimal d) => d.ToString("0.00", Inv);

        private static decimal R(decimal d) => Math.Round(d, 2, MidpointRounding.AwayFromZero);

        private static string NewId(string prefix) => prefix + "-" + Guid.NewGuid().ToString("N").Substring(0, 10);

        private static ShopError Fail(string message) => new ShopError(message);

        private static bool Empty(string s) => string.IsNullOrWhiteSpace(s);

        // Finds an element by key, taking the value as sent (raw) or base64-decoded.
        private static JObject Find(JToken arr, string key, string value)
        {
            if (arr == null || Empty(value))
            {
                return null;
            }
            var items = arr.Children<JObject>().ToList();
            return items.FirstOrDefault(o => S(o[key]) == value) ?? items.FirstOrDefault(o => S(o[key]) == Dec(value));
        }

        private static JObject Need(JObject o, string message) => o ?? throw Fail(message);

        public JObject Session(string hash)
        {
            if (Empty(hash))
            {
                return null;
            }
            lock (_lock)
            {
                return _sessions.TryGetValue(hash, out var u) && Accounts.Contains(u) ? u : null;
            }
        }

        private static string Fold(string s)
        {
            var d = (s ?? "").ToLowerInvariant().Normalize(NormalizationForm.FormD);
            return new string(d.Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray());
        }

        // Pages count from 0, as the app asks for them (x-p 0 is the first page).
        private static IEnumerable<T> Page<T>(IEnumerable<T> items, int page, int limit)
        {
            return limit <= 0 ? items : items.Skip(Math.Max(page, 0) * limit).Take(limit);
        }

        private static int Int(string s, int def = 0) => int.TryParse(s, NumberStyles.Integer, Inv, out var i) ? i : def;
    }
}
