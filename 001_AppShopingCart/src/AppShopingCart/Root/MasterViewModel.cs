/*
 * Holds the state behind a menu: the sign-in flag, uppercase user name, version text and menu
 * groups follow the shared Session observables. Each sign-in change rebuilds the menu groups.
 * LogoutCommand opens a confirmation dialog, and only a confirmed answer resets the cart amount
 * through the injected cart service and then signs out.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using Xamarin.Essentials;

using Acr.UserDialogs;
using AppShopingCart.Core.Services;
using AppShopingCart.Resources;
using AppShopingCart.Root;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace AppShopingCart
{
    public class MasterViewModel : BaseViewModel
    {
        readonly IKart _kart;
        public ReactiveCommand<Unit, Unit> LogoutCommand { get; private set; }
        [Reactive] public List<MenuGroup> MenuItems { get; set; }
        [Reactive] public bool IsAuthenticated { get; set; }
        [Reactive] public string UserFullName { get; set; }
        [Reactive] public string Version { get; set; }

        public MasterViewModel(IKart kart)
        {
            _kart = kart;

            // Each emitted value updates the flag and rebuilds the menu, so the menu follows
            // sign-in changes for the life of this view model.
            Session.IsAuthenticated.Subscribe(v => ActionIsAuthenticated(v));

            Session.CurrentUser
                .Where(a => a != null)
                .Subscribe(user => UserFullName = user.FullName.ToUpper());

            // Trim drops the trailing space when the environment text is empty, so "v1.2 " becomes
            // "v1.2".
            Version = $"v{EnvironmentService.GetAppVersion} {Session.CurrentEnvironment}".Trim();

            // Built from IsAuthenticated as it stands at this point; later values rebuild it in
            // ActionIsAuthenticated.
            MenuItems = new List<MenuGroup>(MenuGroup.MenuItems(IsAuthenticated));

            LogoutCommand = ReactiveCommand.Create(LogoutTask);
        }

        void ActionIsAuthenticated(bool isAuthenticated)
        {
            IsAuthenticated = isAuthenticated;
            // A new list is assigned rather than the old one changed, so the reactive property
            // raises a change notification.
            MenuItems = new List<MenuGroup>(MenuGroup.MenuItems(isAuthenticated));
        }

        void LogoutTask()
        {
            var promt = new ConfirmConfig
            {
                CancelText = AppResources.close_session_dialog_cancel,
                OkText = AppResources.close_session_dialog_ok,
                Title = AppResources.close_session_dialog_title,
                Message = AppResources.close_session_dialog_message,
                OnAction = OnLogoutConfirmed
            };
            Dialog.Confirm(promt);
        }

        void OnLogoutConfirmed(bool confirmed)
        {
            if (!confirmed)
                return;

            // CloseSession starts without the dialog callback waiting for it.
            Observable.StartAsync(CloseSession);
        }

        async Task CloseSession()
        {
            // The cart amount is set to zero before signing out.
            await _kart.RefreshCartAmount(0);
            await Session.Signout();
        }
    }
}
