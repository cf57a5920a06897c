/*
 * Resolves, once at construction, the site and server base URLs for the chosen run environment,
 * and exposes them along with the environment's name and the app version. The constructor picks
 * per-environment defaults, then lets process environment variables replace either URL; the
 * getters only return the stored values.
 */
using System.Runtime.CompilerServices;
using Xamarin.Essentials;
namespace AppShopingCart.Core.Services
{
    public class EnvironmentService : IEnvironmentService
    {
        private readonly string _siteUrl;
        private readonly string _serverUrl;
        private readonly string _runEnvironment;

        public EnvironmentService(RunEnvironment runEnvironment)
        {
            RunningEnvironment = runEnvironment;
            _runEnvironment = runEnvironment.ToString();

            // An enum value outside these three cases leaves both URLs null unless the matching
            // environment variable supplies one.
            switch (runEnvironment)
            {

                case RunEnvironment.Development:

                    _siteUrl = "http://192.168.1.113:3000";
                    _serverUrl = "http://192.168.1.113:8282";
                    break;
                case RunEnvironment.QA:
                    _siteUrl = "https://qa.shop.example";
                    _serverUrl = "https://api.qa.shop.example";
                    break;
                case RunEnvironment.Production:
                    _siteUrl = "https://shop.example";
                    _serverUrl = "https://api.shop.example";
                    break;
            }

            // Settings of this machine: when set, they point the app at another server and site.
            _serverUrl = System.Environment.GetEnvironmentVariable("SHOP_API_URL") ?? _serverUrl;
            // These reads must come after the switch; a variable that is not set returns null, so
            // the per-environment value stays.
            _siteUrl = System.Environment.GetEnvironmentVariable("SHOP_SITE_URL") ?? _siteUrl;
        }

        public string GetServerUrl()
        {
            return _serverUrl;
        }
        public string GetEnvironment()
        {
            return _runEnvironment;
        }
        public RunEnvironment RunningEnvironment { get; }

        public string GetSiteUrl()
        {
            return _siteUrl;
        }

        /// <summary>
        /// Joins version and build with a dot, so version 1.2 and build 34 give 1.2.34.
        /// </summary>
        public static string GetAppVersion => AppInfo.VersionString + "." + AppInfo.BuildString;
    }
}
