/*
 * Shows the products of one saved shopping list and lets the user copy the whole list into the
 * cart. The list id comes from the navigation parameters. LoadOnce then loads the items on the
 * main-thread scheduler. Later appearances only refresh the cart amount. Each item is wrapped in a
 * ProductItem together with the cart commands for adding, changing quantity, updating and
 * deleting.
 */
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Services;
using AppShopingCart.Core.Services.Response;
using AppShopingCart.Home;
using AppShopingCart.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace AppShopingCart
{
	public class MyListItemsViewModel : CartBaseViewModel
	{
		private string ListId { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public string ListName { get; set; }
		[ReactiveUI.Fody.Helpers.Reactive]
		public int TotalReccord { get; set; }

		public System.Windows.Input.ICommand CopyListToCartCommand { get; set; }

		public MyListItemsViewModel(IAccountService accountService, ICartService cartService, IProductService productService, IKart kart) : base(accountService, cartService, productService, kart)
		{
			ShowLoading = true;
			CopyListToCartCommand = new Command(async x => await CopyListToCarTask(CancellationToken.None));

		}

		protected override void OnNavigatedTo(Utils.Parameters parameters)
		{
			// Reads from the Parameters property. LoadListTask and CopyListToCarTask both send
			// this id, so it needs to be set before LoadOnce triggers the load.
			ListId = Utils.ParametersHelper.Get(Parameters, "ListId", default(string));

		}

		public async override Task OnAppearing()
		{
			// LoadOnce sets IsInit, so an appearance before the first load skips the cart check.
			// Every later appearance refreshes the cart amount.
			if (IsInit)
				await CheckKartTask(CancellationToken.None);

			await base.OnAppearing();
		}

		public override void LoadOnce()
		{
			IsInit = true;

			System.Reactive.Linq.Observable.Start(async () =>
			{
				await LoadListTask(CancellationToken.None);
			}, ReactiveUI.RxApp.MainThreadScheduler);
		}

		private async Task CopyListToCarTask(CancellationToken ct)
		{
			var task = _cartService.AddListToCart(ct, ListId);

			try
			{
				// After the copy succeeds, the cart amount is refreshed before the server's
				// message is shown. Any exception from the await ends in the generic error toast
				// instead.
				var response = await this.DoRun(() => task);

				await CheckKartTask(ct);

				Dialog.ShowToast(response.Message);
			}
			catch (Exception)
			{
				Dialog.ShowToast(AppResources.error_msj);
			}
		}

		private async Task LoadListTask(CancellationToken ct)
		{
			try
			{
				// Loading is a no-op once ProductCollection holds items, so repeated calls never
				// duplicate the products.
				if (!ProductCollection.Count.Equals(0)) return;

				var task = _accountService.GetMyShoppingListItem(ListId, default(CancellationToken));

				ShowLoading = true;

				var products = (await this.DoRun(() => task)).Products.Safe()
				            .Select(product => new ProductItem(product, AddToCartCommand, ChangeQtyMinusCommand,
				                                         ChangeQtyPlusCommand, UpdateItemInCartCommand, DeleteItemToCartCommand))
				            .ToList();

				// TotalReccord counts the wrapped products. With no products it is 0.
				TotalReccord = products.Count();

				ProductCollection.AddRange(products);
			}
			catch
			{
				Dialog.ShowToast(AppResources.error_msj);
			}
		}
	}
}
