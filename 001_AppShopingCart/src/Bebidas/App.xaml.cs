using AppShopingCart.Extensions;
using AppShopingCart.Helpers;
using AppShopingCart.Services.Account;
using AppShopingCart.Services.Audit;
using AppShopingCart.Services.Cart;
using AppShopingCart.Services.Category;
using AppShopingCart.Services.CategoryDisplayFormat;
using AppShopingCart.Services.Initializers;
using AppShopingCart.Services.Notifications;
using AppShopingCart.Services.Payment;
using AppShopingCart.Services.Products;
using AppShopingCart.Services.Settings.Interfaces;
using AppShopingCart.Services.Theme;
using AppShopingCart.Services.Topic;
using AppShopingCart.Services.Wish;
using AppShopingCart.ViewModels.Base;
using AppShopingCart.Views;
using Genesis.Logging;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Rg.Plugins.Popup.Services;
using Splat;
using System;
using MvvmCore;
using AppShopingCart.Helpers.Settings;
using Acr.UserDialogs;
using MvvmCore.Mvvm.Extensions;
using ZXing.Net.Mobile.Core;
using AppShopingCart.Services.Alert.Interfaces;
using AppShopingCart.Functions.MessagingFunctions;
using System.Net.Http;
using AppShopingCart.Services.Api;
using AppShopingCart.Services.Settings;
using System.Reactive.Linq;
using AppShopingCart.Services.CategorySave;
using AppShopingCart.Services.User.Interfaces;
using AppShopingCart.Services.User;
using Xamarin.Essentials;

namespace AppShopingCart
{
    public partial class App
    {
        public App()
        {
            InitializeComponent();

#if(DEBUG)
            this.Logger().Level = LogLevel.Debug;
            this.Logger().AttachDebugger();
            this.Logger().AttachConsole();
#else
            this.Logger().Level = LogLevel.Error;
            this.Logger().AttachDebugger();
            MvvmCore.Mvvm.Common.SetDetailedExceptions(false);
#endif
        }

        protected override void OnStart()
        {
            var _alertVersionService = Locator.Current.GetService<IAlertAccessDeniedVersionService>();
            var _alertPermissionService = Locator.Current.GetService<IAlertPermissionPrivacyService>();

            var _settings = Locator.Current.GetService<IApplicationSettings>();

            if (!_settings.IsLoginRegisterCompleted())
            {
                MainPage = new FirstContentPage();
                ThemeImageHelper.SetImageInResource();
                return;
            }

            Locator.Current.GetService<IExceptionService>().CaptureAsync(() =>
            {

                var _settingsService = Locator.Current.GetService<ISettingsService>();
                var _analyticsService = Locator.Current.GetService<IAnalyticsService>();
                var _paymentService = Locator.Current.GetService<IPaymentService>();
                var _cartService = Locator.Current.GetService<ICartService>();
                var _wishService = Locator.Current.GetService<IWishService>();

                var _messageDialogService = Locator.Current.GetService<IMessageDialogService>();
                var _categorySaveService = Locator.Current.GetService<ICategorySaveService>();

                var _userService = Locator.Current.GetService<IApplicationUserService>();

                var topics = _settingsService.Topics;

                System.Threading.Tasks.Task.Run(async () =>
                {
                    await _alertVersionService.DisplayAlertVersion();
                });

                _alertPermissionService.DisplayAlertPermission();

                _userService.CheckUpdateDeviceAsync().ConfigureAwait(false);

                _paymentService.InitializeService(_settingsService.ClientConfig.PaypalClientId).ConfigureAwait(false);

                ThemeImageHelper.SetImageInResource();

                _analyticsService.Init(_settingsService.ClientConfig.MasterURL);

                if (_cartService.HaveCartSaved)
                    System.Threading.Tasks.Task.Run(async () => await _messageDialogService.AlertAsync(new Models.Alerts.AlertModel
                    {
                        Title = Resources.AppResources.lb_alert_title,
                        Message = Resources.AppResources.lb_information_cart_save,
                        OkayText = Resources.AppResources.lb_okay,
                        Color = "#F9BC21",
                        IsVisibleCentralImage = true,
                        ImageNameCenter="icon_buy_alert"
                    }));

                this.Navigate(new HomeContentPage(),true);

                _cartService.UpdateCart(ItemMessageHelper.CreateItem(topics.HomeItems, "HOME_UPDATE"), true);

                _wishService.UpdateWish(ItemMessageHelper.CreateItem(topics.HomeItems, "HOME_UPDATE"));

                _categorySaveService.UpdateCategorySaveList(Services.CategorySave.Helpers.MessageHelper.CreateItem(true, "HOME_INIT"));
            }
           );

        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
            var _messageDialogService = Locator.Current.GetService<IMessageDialogService>();
            var _userService = Locator.Current.GetService<IApplicationUserService>();

            _userService.CheckExpireLogin();

            var permissionCamera = Locator.Current.GetService<IPermissionService>().HasCameraPermission();
            ZXingScannerHelper.HasCameraPermission = permissionCamera;
            if (!permissionCamera && _navigationPageAsync.CurrentPage != null)
            {
                System.Threading.Tasks.Task.Run(async () => await _navigationPageAsync.CurrentPage.NavigateToWithoutAnimation(new CameraPermissionPage(), true));
            }
            else
                return;
        }
    }
}
