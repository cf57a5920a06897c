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
        public MainApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public static PushModuleConfig MarketingCloud { get; private set; }

        public override void OnCreate()
        {
            base.OnCreate();
            // The Marketing Cloud push module, configured as App.GetMarketingCloudConfig() says (no App exists yet here).
            var config = MarketingCloudConfiguration.Config;
            MarketingCloud = new MarketingCloudPushConfig(config.ApplicationId);
            MarketingCloud.Init(this, null, null);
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
