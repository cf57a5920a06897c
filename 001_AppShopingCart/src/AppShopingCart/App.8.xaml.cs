#if false // namespaces of another app
using AppShopingCart.Core.Helper;
using AppShopingCart.Core.ViewModels;
using AppShopingCart.Core.ViewModels.Generic;
using AppShopingCart.Dependency;
using AppShopingCart.Helper;
using AppShopingCart.Views.Generic;
using AppShopingCart.Views.Login;
#endif
using Xamarin.Forms;

namespace AppShopingCart
{
    public partial class App : Application
    {
#if false // the members of another app's App; its template builder below is part of the built App
        public App()
        {
            InitializeComponent();

            LocalizationResourceManager.Instance.SetCulture(DataSettingsHelper.settings.Language);

            StartLogin();
        }

        protected override void OnStart()
        {
            AppCenterHelper.OnStart();
        }

        protected override void OnSleep()
        {
            AppCenterHelper.OnSleep();
        }

        protected override void OnResume()
        {
        }

        void InitServices()
        {
            DependencyService.Register<IDeviceInfo, DeviceInfoService>();

            DependencyService.Register<IShare, ShareService>();

            DependencyService.Register<IFileManager, FileManager>();

            DependencyService.Register<IDownloadFile, DownloadFile>();

            DependencyService.Register<IImageBackground, ImageBackground>();

            DependencyService.Register<ICallService, CallService>();

            DependencyService.Register<IBattery, BatteryService>();

            DependencyService.Register<IMapNavigationService, AppleMapNavigationService>();

            DependencyService.Register<IGeolocationService, GeolocationService>();
        }

        #region Page Handler

        private void StartApp()
        {
            MainPage = new AppShellPage();
        }

        private void StartLogin()
        {
            MainPage = new LoginPage();
        }
        #endregion
#endif

        #region Templates

        private static DataTemplate CreateMessageTemplate()
        {
            return new DataTemplate(() =>
            {
                var titleLabel = new Label
                {
                    Margin = new Thickness(5, 2.5, 5, 2.5),
                    BackgroundColor = Color.Transparent,
                    FontAttributes = FontAttributes.Bold,
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    TextColor = Color.Black,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                titleLabel.SetBinding(Label.TextProperty, "Title");

                var headerLayout = new StackLayout
                {
                    Padding = new Thickness(5),
                    BackgroundColor = Color.FromRgb(245, 245, 245),
                    Orientation = StackOrientation.Horizontal
                };
                headerLayout.Children.Add(titleLabel);

                var messageLabel = new Label
                {
                    Margin = new Thickness(2.5),
                    BackgroundColor = Color.Transparent,
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start,
                    TextColor = Color.Black,
                    TextType = TextType.Html,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                messageLabel.SetBinding(Label.TextProperty, "Message");

                var bodyLayout = new StackLayout
                {
                    Padding = new Thickness(5),
                    Orientation = StackOrientation.Horizontal
                };
                bodyLayout.Children.Add(messageLabel);

                var contentLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                contentLayout.Children.Add(headerLayout);
                contentLayout.Children.Add(bodyLayout);

                var frame = new Frame
                {
                    Margin = new Thickness(5),
                    Padding = new Thickness(0),
                    BorderColor = Color.LightGray,
                    HasShadow = false,
                    Content = contentLayout
                };

                return new ViewCell { View = frame };
            });
        }
        #endregion
    }
}
