/*
 * Shows the user's saved shopping lists and lets each one be copied into the cart or removed.
 * Every load goes through LoadListCommand, which is triggered by LoadOnce and again after each
 * successful removal. Each load replaces the contents of MyShoppingLists. Copying a list refreshes
 * the cart amount through IKart. The copy and remove commands are created in the constructor and
 * handed to each ShoppingLists row, so every row shares the same two commands.
 */
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.List;
using AppShopingCart.Core.Services;
using AppShopingCart.Core.Services.Response;
using AppShopingCart.Resources;
using ReactiveUI;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace AppShopingCart
{
    public class MyListsViewModel : BaseViewModel
    {
        private readonly IAccountService _accountService;
        private readonly ICartService _cartService;
        private readonly IKart _kart;

        [ReactiveUI.Fody.Helpers.Reactive]
        public CustomObservableCollection<ShoppingLists> MyShoppingLists { get; set; }
        [ReactiveUI.Fody.Helpers.Reactive]
        public int TotalReccord { get; set; }

        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> LoadListCommand { get; set; }

        public System.Windows.Input.ICommand CopyListToCartCommand { get; set; }
        public System.Windows.Input.ICommand RemoveListCommand { get; set; }

        public MyListsViewModel(IAccountService accountService, ICartService cartService, IKart kart)
        {
            ShowLoading = true;

            _accountService = accountService;
            _cartService = cartService;
            _kart = kart;

            // Stays -1 until LoadListTask stores a real count, which keeps the not-yet-loaded
            // state apart from an empty result of 0.
            TotalReccord = -1;

            MyShoppingLists = new CustomObservableCollection<ShoppingLists>();

            // These commands are created before any load can run because LoadListTask passes
            // CopyListToCartCommand and RemoveListCommand into every row it builds.
            LoadListCommand = ReactiveCommand.CreateFromTask(LoadListTask);
            CopyListToCartCommand = new Command<string>(async x => await CopyListToCarTask(x, CancellationToken.None));
            RemoveListCommand = new Command<string>(async x => await RemoveListTask(x, CancellationToken.None));
        }

        private async Task CopyListToCarTask(string listId, CancellationToken ct)
        {
            var task = _cartService.AddListToCart(ct, listId);

            try
            {
				IsBusy = true;

				// ShowLoading is set to true in the constructor and again by each load, so the
				// dialog normally appears. The finally block hides it and clears IsBusy on both
				// the success and failure paths.
				if (ShowLoading) Dialog.ShowLoading(string.Empty);

                KartResponse response = await task;

                await CheckKartTask(ct);

				IsBusy = false;
                Dialog.ShowToast(response.Message);
            }
            catch(Exception ex)
            {
                // A failed copy shows the exception's own message in an alert, while load and
                // cart-check failures show the generic toast.
                Dialog.ShowAlert(AppResources.title_site, ex.Message);
            }
            finally
			{
				IsBusy = false;
                if (ShowLoading) Dialog.HideLoading();
			}
        }

        public async Task CheckKartTask(CancellationToken ct)
        {
            try
            {
                var cart = await _cartService.GetCartAsync(ct);
				// A null cart leaves the amount held by IKart unchanged.
				if (cart != null) await _kart.RefreshCartAmount(cart.CurrentAmount);
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

		private async Task RemoveListTask(string listId, CancellationToken ct)
        {
            // Goes straight to the removal with no confirmation step in between.
            await OnRemoveListConfirmedTask(listId, ct);
		}

		private async Task OnRemoveListConfirmedTask(string listId, CancellationToken ct)
		{
			var task = _accountService.RemoveList(ct, listId);

			try
			{
				var response = await this.DoRun(() => task);
                
                Dialog.ShowToast(response.Message);

                // Reloads after a successful removal so the removed list disappears and
                // TotalReccord is recounted.
                InvokeLoadListCommand();
			}
			catch(Exception e)
			{
                Dialog.ShowAlert(AppResources.title_site, e.Message);
			}
		}

        public override void LoadOnce()
        {
            base.LoadOnce();
            InvokeLoadListCommand();
        }

        private async Task LoadListTask(CancellationToken ct)
        {
            try
            {
                var shoppingLists = await this.DoRun(() => _accountService.GetMyShoppingList(ct));
                
                ShowLoading = true;
                
                TotalReccord = shoppingLists.Count();

                // Clearing before AddRange makes each reload replace the lists instead of
                // appending to them.
                MyShoppingLists.Clear();
                MyShoppingLists.AddRange(shoppingLists.Safe().Select(list => new ShoppingLists(list, CopyListToCartCommand, RemoveListCommand)));
            }
            catch(Exception)
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        private void InvokeLoadListCommand()
        {
            // The empty action on the main-thread scheduler emits one Unit, which InvokeCommand
            // passes to LoadListCommand, so the load starts from the UI thread. InvokeCommand
            // drops that value if the command cannot execute, for example while a previous load is
            // still running.
            System.Reactive.Linq.Observable.Start(() => { }, RxApp.MainThreadScheduler)
				.InvokeCommand(LoadListCommand);
        }
    }
}
