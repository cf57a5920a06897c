// The app's bus (over Forms' MessagingCenter) and dialogs (over Acr.UserDialogs), registered by AppBoostrapper.
using System;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using AppShopingCart.Services.Interfaces;
using Xamarin.Forms;

namespace AppShopingCart.Services
{
    /// <summary>Sends to the MessagingCenter subscriptions that pages make through MessageExtensions.</summary>
    public class Bus : IBus
    {
        /// <summary>
        /// TSender must be a reference type because MessagingCenter.Send requires it. A subscriber
        /// gets the message only if it uses the same TSender, TArgs and message string.
        /// </summary>
        public void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class
        {
            MessagingCenter.Send(sender, message, args);
        }
    }

    public class DialogService : IDialogService
    {
        /// <summary>
        /// This is read on every call, so each member uses whatever UserDialogs.Instance holds at
        /// that moment. The platform must call UserDialogs.Init before any of these methods run.
        /// </summary>
        static IUserDialogs Dialogs => UserDialogs.Instance;

        public void ShowToast(string message) => Dialogs.Toast(message);

        /// <summary>
        /// Acr.UserDialogs takes the message before the title, which is why the arguments are
        /// swapped. The button text is fixed.
        /// </summary>
        public void ShowAlert(string title, string message) => Dialogs.Alert(message, title, "Aceptar");

        public Task ShowAlertAsync(string title, string message, CancellationToken ct = default)
        {
            return Dialogs.AlertAsync(message, title, "Aceptar", ct);
        }

        public void Confirm(ConfirmConfig config) => Dialogs.Confirm(config);

        public void Prompt(PromptConfig config) => Dialogs.Prompt(config);

        public void ShowLoading(string title) => Dialogs.ShowLoading(title);

        public void HideLoading() => Dialogs.HideLoading();
    }
}
