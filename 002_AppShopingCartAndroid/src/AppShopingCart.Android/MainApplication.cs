/*
 * Android Application subclass that keeps the app's Marketing Cloud push module in a static
 * property. StartMarketingCloud is called from MainActivity after App loads; it builds a
 * MarketingCloudPushConfig from the configuration's application id and initializes it, and the
 * overriding Init only logs that id. MarketingCloud stays null until that call, and each later
 * call replaces it.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Com.Salesforce.Marketingcloud.Mellevex;
using Com.Salesforce.Marketingcloud.Mellevex.Modules;
using Com.Salesforce.Marketingcloud.Mellevex.Modules.Push;

namespace AppShopingCart.Droid
{
    [Application(Label = "AppShopingCart")]
    public class MainApplication : Application
    {
        /// <summary>
        /// Xamarin.Android needs this handle constructor to create the managed peer of the Java
        /// application object.
        /// </summary>
        public MainApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public static PushModuleConfig MarketingCloud { get; private set; }

        // The Marketing Cloud push module, configured as App.GetMarketingCloudConfig() says.
        public static void StartMarketingCloud(Context context, MarketingCloudConfiguration config)
        {
            MarketingCloud = new MarketingCloudPushConfig(config.ApplicationId);
            MarketingCloud.Init(context, null, null);
        }

        // The push module of the MelleVex SDK, given the app's Marketing Cloud application id.
        sealed class MarketingCloudPushConfig : PushModuleConfig
        {
            readonly string _applicationId;

            public MarketingCloudPushConfig(string applicationId) : base(applicationId)
            {
                _applicationId = applicationId;
            }

            public override void Init(Context context, MelleVexComponents components, IModuleReadyListener listener)
            {
                Log.Info("MarketingCloud", "push module started for application " + _applicationId);
            }
        }
    }
}
