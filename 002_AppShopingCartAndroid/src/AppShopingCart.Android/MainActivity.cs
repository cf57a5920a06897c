/*
 * Android launcher activity that initializes Forms, maps, popups and dialogs against itself,
 * registers three platform services, then creates and loads App. It starts the Marketing Cloud
 * push module last because that module's configuration is read from the new App instance.
 */
using Acr.UserDialogs;
using Android.App;
using Android.Content.PM;
using Android.OS;
using AppShopingCart.Droid.Services;
using Xamarin.Forms;

namespace AppShopingCart.Droid
{
    /// <summary>
    /// Changes listed here are handled without recreating the activity, so OnCreate, and with it
    /// App construction, does not rerun on rotation.
    /// </summary>
    [Activity(Label = "AppShopingCart", Theme = "@style/MainTheme", MainLauncher = true,
        ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize)]
    public class MainActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Forms.Init(this, savedInstanceState);
            Xamarin.FormsMaps.Init(this, savedInstanceState);
            Rg.Plugins.Popup.Popup.Init(this);
            UserDialogs.Init(this);

            // The app fetches these while App() runs (AppBoostrapper.RegisterServices), so they come first.
            DependencyService.Register<GetDeviceInfo>();
            DependencyService.Register<FirebaseAnalyticsService>();
            DependencyService.Register<SalesforceMarketingService>();

            var app = new App();
            LoadApplication(app);
            MainApplication.StartMarketingCloud(this, app.GetMarketingCloudConfig());
        }
    }
}
