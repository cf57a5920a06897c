/*
 * Fetches notifications from the cart service into an observable collection for display, and flags
 * when none came back. LoadOnce starts the load by invoking LoadNotificationsCommand from the
 * main-thread scheduler. The command runs LoadNotificationsTask, which resets the list and the
 * empty flag, awaits the service through DoRun, then fills the list or shows an error toast.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Reactive.Linq;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services;
using AppShopingCart.Resources;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Reactive;

namespace AppShopingCart.Tools
{
    public class NotificationsViewModel : BaseViewModel
    {
        private readonly ICartService _cartService;

        public ReactiveCommand<Unit, Unit> LoadNotificationsCommand { get; set; }

        [Reactive]
        public CustomObservableCollection<Core.Models.Setting.Notifications> Notifications { get; set; }

        [Reactive]
        public bool DisplayEmptyMessage { get; set; }
        public NotificationsViewModel(ICartService cartService)
        {
            DisplayEmptyMessage = false;
            Notifications = new CustomObservableCollection< Core.Models.Setting.Notifications>();
            _cartService = cartService;
            LoadNotificationsCommand = ReactiveCommand.CreateFromTask(LoadNotificationsTask);
        }

        public override void LoadOnce()
        { 
            base.LoadOnce();
            StartGetNotifications();
        }
        private void StartGetNotifications()
        {
            // Observable.Start emits once on RxApp.MainThreadScheduler, and InvokeCommand executes
            // the command with that signal, so the load starts from the main thread.
            Observable.Start(() => { }, RxApp.MainThreadScheduler).InvokeCommand(LoadNotificationsCommand);
        }
        private async Task LoadNotificationsTask(CancellationToken ct)
        {
            // Resetting before the request means a failed load ends with an empty list, the empty
            // message hidden and only the toast shown.
            DisplayEmptyMessage = false;
            Notifications.Clear();
            var notificationsRequest = _cartService.GetNotifications(ct);

            try
            {
                var notifications = await DoRun(() => notificationsRequest);
                DisplayEmptyMessage = notifications.IsNullOrEmpty();
                Notifications.AddRange(notifications.Safe());
            }
            catch (Exception)
            {

                Dialog.ShowToast(AppResources.error_msj);
            }
        }


    }
}
