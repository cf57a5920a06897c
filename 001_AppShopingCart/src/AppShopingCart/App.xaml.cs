/*
 * Xamarin.Forms application class: the constructor loads XAML resources and item templates, runs
 * the bootstrapper in production mode and shows a loading page. On start, iOS 14 and later defer
 * App Center setup until the tracking-transparency callback reports a granted status, while other
 * platforms start it at once. The Show methods push modal pages on the current main page,
 * GoToMainPage swaps in a RootPage, and GoToRoot resets its home page.
 */
using System;
using AppShopingCart.Core.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart
{
    [XamlFilePath("App.xaml")]
    public partial class App : Application
    {
        RunEnvironment _environment;
        public App()
        {
            InitializeComponent();
            AddItemTemplates();
            _environment = RunEnvironment.Production;
            // Runs before MainPage is assigned, so the loading page is built after the
            // bootstrapper has run.
            AppBoostrapper.Current.Run(_environment);

            MainPage = new Views.Root.LoadPage();
        }

        protected override void OnStart()
        {
            if (DeviceInfo.Platform == DevicePlatform.iOS && DeviceInfo.Version.Major >= 14)
            {
                // App Center starts only from HandleTracking, so a status other than Granted
                // leaves analytics and crash reporting off.
                DependencyService.Get<Interfaces.IAppTrackingTransparencyService>().RegisterTransparencyRequestCallBack( HandleTracking);
            }
            else
            {
                InitAppCenter();
            }
        }
        void HandleTracking(PermissionStatus status)
        {
            if (status != PermissionStatus.Granted) return;
            InitAppCenter();
        }
        

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }

        public void ShowKartPage()
        {
            // If there is no main page or navigation, the call does nothing; the push is not
            // awaited, so this returns before the page appears.
            MainPage?.Navigation?.PushModalAsync(new KartNavigationPage(new Shop.CartPage(), true));
        }

        public void ShowLoginPage()
        {
            MainPage?.Navigation?.PushModalAsync(new Login.LoginPage());
        }

        public void ShowRegisterPage()
        {
            MainPage?.Navigation?.PushModalAsync(new Login.RegisterPage());
        }

        public void ShowForgotPwdPage()
        {
            MainPage?.Navigation?.PushModalAsync(new Login.ForgotPwdPage());
        }
        public void ShowSearchPage()
        {
            MainPage?.Navigation?.PushModalAsync(new KartNavigationPage(new Home.SearchProductPage(), true));
        }
        public void ShowPickStorePage()
        {
            MainPage?.Navigation?.PushModalAsync(new KartNavigationPage(new Views.Stores.DeliveryModeSelectorPage(), true));
        }

        public void GoToRoot()
        {
            (MainPage as RootPage)?.ResetHomePage();
        }
        public void GoToMainPage()
        {
            MainPage = new RootPage();
        }
        public MarketingCloudConfiguration GetMarketingCloudConfig()
        {
            return MarketingCloudConfiguration.Config;
        }

        private  void InitAppCenter()
        {
            try
            {
                Microsoft.AppCenter.AppCenter.SetUserId(DependencyService.Get<Services.Interfaces.IGetDeviceInfo>().GetDeviceID());
                // Per-platform keys are joined as "android=...;ios=..." and only the Analytics and
                // Crashes services are started.
                Microsoft.AppCenter.AppCenter.Start("android=" + AppShoppingCart.Models.Constants.appcenter_droid + ";ios=" + AppShoppingCart.Models.Constants.appcenter_ios,
                        typeof(Microsoft.AppCenter.Analytics.Analytics), typeof(Microsoft.AppCenter.Crashes.Crashes));
            }
            catch (Exception)
            {
             
            }
        }
    }
}
