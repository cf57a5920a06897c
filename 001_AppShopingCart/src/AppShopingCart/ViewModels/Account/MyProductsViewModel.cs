/*
 * Loads the user's buy-again and favorite products into a grouped collection for display. The
 * constructor mirrors the session's authentication stream into IsAuthenticated. Whenever the page
 * appears and that flag is true, GetInitData fetches products through DoRun, puts a buy-again
 * group ahead of the favorite groups, records the group count and replaces the grouped
 * collection's contents. Any exception while loading shows a toast instead of propagating.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Utils;
using ReactiveUI.Fody.Helpers;
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services.Response;
using AppShopingCart.Core.Services;
using AppShopingCart.Resources;
using AppShopingCart.Extensions;
using static AppShopingCart.App;

namespace AppShopingCart
{
    public class MyProductsViewModel : CartBaseViewModel
    {
        [Reactive] public int TotalReccord { get; set; }
        [Reactive] public bool IsAuthenticated { get; private set; }

        public MyProductsViewModel(IAccountService accountService,
             ICartService cartService,
             IProductService productService,
             IKart kart) : base(accountService, cartService, productService, kart)
        {
            ShowLoading = true;
            // Starting at -1 sets the unloaded state apart from any loaded count, which is at
            // least 1 because the buy-again group is always added.
            TotalReccord = -1;

            Session.IsAuthenticated
                   .Subscribe(b =>
                   {
                       IsAuthenticated = b;
                   });
        }

        async Task<Unit> GetInitData(CancellationToken ct)
        {
            try
            {
                var response = await DoRun(() => _accountService.GetMyProductsAsync(ct));

                var dataproduct = new List<FavoriteDto>();
                dataproduct.Add(new FavoriteDto
                {
                    Category = "COMPRAR NUEVAMENTE...",
                    Products = response.BuyAgain
                });
                dataproduct.AddRange(response.Favorite);


                // This counts groups, not products: the buy-again group plus 3 favorite categories
                // gives 4.
                TotalReccord = dataproduct.Count();

                // Clearing first keeps repeated appearances from stacking duplicate groups.
                ProductCollectionGrouping.Clear();
                ProductCollectionGrouping.AddRange(ConvertDataGroup(dataproduct, response.BaseUrl));
            }
            catch (Exception)
            {
                Dialog.ShowToast(AppResources.error_msj);
            }

            return Unit.Default;
        }

        protected override void OnNavigatedTo(Parameters parameters)
        {
            base.OnNavigatedTo(parameters);
        }

        public override async Task OnAppearing()
        {
            // When the user is not signed in, nothing is fetched and the collection keeps whatever
            // it held before.
            if (this.IsAuthenticated == true)
            {
                await GetInitData(CancellationToken.None);
            }
        }
    }
}
