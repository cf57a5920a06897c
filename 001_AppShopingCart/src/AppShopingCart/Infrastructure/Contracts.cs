// The app's own contracts that its pages, view models and the Android head use.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using AppShopingCart.Utils;
using Xamarin.Essentials;

namespace AppShopingCart
{
    /// <summary>A page that receives bus messages (MessageExtensions.Subscribe).</summary>
    public interface IPage
    {
    }

    public interface IViewModel
    {
        bool IsBusy { get; set; }

        Task OnAppearing();

        void NavigateTo(Parameters parameters);
    }

    public interface ILocatorService
    {
        Services.Interfaces.IBus Bus { get; }

        /// <summary>
        /// contract is optional and defaults to null.
        /// </summary>
        T GetService<T>(string contract = null);
    }
}

namespace AppShopingCart.Views
{
    /// <summary>
    /// Views.IPage only re-exports the root IPage, so pages in Views can take bus messages like any
    /// other IPage.
    /// </summary>
    public interface IPage : AppShopingCart.IPage
    {
    }
}

namespace AppShopingCart.Messages
{
    /// <summary>A message sent on the bus; Name is the MessagingCenter message.</summary>
    public interface IBusMessage
    {
        string Name { get; }
    }
}

namespace AppShopingCart.Interfaces
{
    public interface IFirebaseAnalyticsService
    {
        void LogEvent(string eventId);

        void LogEvent(string eventId, string paramName, string value);

        void LogEvent(string eventId, Dictionary<string, string> parameters);

        void SetUserProperty(string name, string value);
    }

    /// <summary>iOS 14 App Tracking Transparency (not asked on Android).</summary>
    public interface IAppTrackingTransparencyService
    {
        /// <summary>
        /// The callback receives the Xamarin.Essentials PermissionStatus of the tracking request.
        /// </summary>
        void RegisterTransparencyRequestCallBack(Action<PermissionStatus> callback);
    }
}

namespace AppShopingCart.Services.Interfaces
{
    public interface IBus
    {
        /// <summary>
        /// TSender must be a reference type, matching the class constraint on MessagingCenter.Send,
        /// which this bus message sends through.
        /// </summary>
        void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class;
    }

    public interface IDialogService
    {
        void ShowToast(string message);

        void ShowAlert(string title, string message);

        /// <summary>
        /// ct defaults to none, so callers may leave it out.
        /// </summary>
        Task ShowAlertAsync(string title, string message, CancellationToken ct = default);

        void Confirm(ConfirmConfig config);

        void Prompt(PromptConfig config);

        void ShowLoading(string title);

        /// <summary>
        /// Pairs with ShowLoading; each ShowLoading call needs a matching HideLoading.
        /// </summary>
        void HideLoading();
    }

    public interface IGetDeviceInfo
    {
        string GetDeviceID();
    }

    /// <summary>Marketing Cloud (push) contact of the signed-in user.</summary>
    public interface ISalesforceMarketingService
    {
        void SetProfileId(string profileId);
    }
}
