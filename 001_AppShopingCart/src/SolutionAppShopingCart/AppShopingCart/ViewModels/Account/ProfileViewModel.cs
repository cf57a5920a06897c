/*
 * Loads a profile through the account service and turns it into display strings for a view.
 * LoadOnce pushes one value, on the main-thread scheduler, into GetProfileCommand. That command
 * runs GetProfileTask inside DoRun, which stores the profile and fills the display properties. An
 * exception that escapes DoRun becomes a toast.
 */
using System;
using System.Reactive;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Extensions;
using Genesis.Logging;
using ReactiveUI;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Services;
using AppShopingCart.Utils;
using ReactiveUI.Fody.Helpers;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using AppShopingCart.Core.Messages;
using AppShopingCart.Core.Models.Setting;

namespace AppShopingCart.Account
{
    public class ProfileViewModel : BaseViewModel
    {
        readonly IAccountService _accountService;

        [Reactive] public Profile Profile { get; internal set; }

        [Reactive] public bool IsVisible { get; set; }

        [Reactive] public String DisplayTotalPoint { get; set; }

        [Reactive] public String DisplayLastUpdate { get; set; }

        [Reactive] public String DisplayLastOrder { get; set; }

        [Reactive] public String DisplayOrderQuantity { get; set; }

        [Reactive] public String DisplayBalance { get; set; }

        [Reactive] public String DisplayBalanceCash { get; set; }

        [Reactive] public CustomObservableCollection<Loyaltydetail> Details { get; set; }

        public ReactiveCommand<Unit, Unit> GetProfileCommand { get; private set; }

        public ProfileViewModel(IAccountService accountService)
        {
            // These strings start empty, so the view shows blanks for order quantity, balance and
            // cash when those values are zero or below, because they are only set when positive.
            DisplayLastOrder = "";
            DisplayOrderQuantity = "";
            DisplayBalance = "";
            DisplayBalanceCash = "";
            ShowLoading = true;
            // The section stays hidden until a profile with a non-null Address arrives; nothing
            // here sets it back to false.
            IsVisible = false;
            _accountService = accountService;
            // The command's cancellation token is passed to GetProfileTask, which forwards it to
            // GetProfile.
            GetProfileCommand = ReactiveCommand.CreateFromTask(GetProfileTask);
        }

        private async Task GetProfileTask(CancellationToken ct)
        {
            try
            {
                await DoRun(async () =>
                {
                    var response = await _accountService.GetProfile(ct);
                    Profile = response;
                    // Strips the word "Puntos" and trims, so "1,250 Puntos" becomes "1,250".
                    DisplayTotalPoint = response.Loyalty.Point.Replace("Puntos", "").Trim();
                    DisplayLastUpdate = response.Loyalty.LastUpdate;
                    DisplayLastOrder = response.OrderLastDate;
                    if (response.OrderQuantity > 0)
                    {
                        // "#,##0" groups thousands and drops decimals, so 12345 becomes "12,345"
                        // in a culture that uses comma grouping.
                        DisplayOrderQuantity = response.OrderQuantity.ToString("#,##0");
                    }
                    if (response.Balance > 0)
                    {
                        DisplayBalance = (response.Balance).ToString("#,##0");
                    }
                    // If QuanemexCash is null, the lifted comparison is false and the cash text
                    // stays empty.
                    if (response.QuanemexCash?.Credito > 0)
                    {
                        DisplayBalanceCash = response.QuanemexCash.Credito.ToString("#,##0");
                    }
                    if (response.Address != null)
                    {
                        IsVisible = true;
                    }
                });
            }
            catch (Exception)
            {
                // Properties assigned before the failure keep their new values.
                Dialog.ShowToast(Resources.AppResources.error_msj);
            }
        }

        protected override void OnNavigatedTo(Parameters parameters)
        {
            base.OnNavigatedTo(parameters);
        }

        public override void LoadOnce()
        {
            // Observable.Start runs an empty action on the main thread and emits one Unit, which
            // InvokeCommand feeds to GetProfileCommand.
            Observable.Start(() => { }, RxApp.MainThreadScheduler).InvokeCommand(GetProfileCommand);
        }

        public override async Task OnAppearing()
        {
            await base.OnAppearing();
        }
    }
}
