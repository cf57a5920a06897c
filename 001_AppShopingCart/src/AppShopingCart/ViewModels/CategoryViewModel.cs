/*
 * Shows the products of one category, paged and sorted, along with its item count and
 * subcategories. LoadOnce schedules GetInitData, which fills the first page, the name, the
 * subcategories and the count. LoadMore, called from the base class, fetches later pages using
 * Page and NextPage. A change of SortedByIndex calls RefreshTask, which starts again from page 0
 * and replaces the product list. The category id comes from the navigation parameters in
 * OnNavigatedTo, and it must be set before either load has anything to fetch.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using AppShopingCart.Extensions;
using AppShopingCart.Core.Models.Product;
using AppShopingCart.Core.Services;
using AppShopingCart.Resources;
using AppShopingCart.Home;
using AppShopingCart.Utils;
using AppShopingCart.Filter;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace AppShopingCart
{
    public class CategoryViewModel : CartBaseViewModel
    {
        /// <summary>
        /// Holds the last total reported by the service and is set together with ItemCountString.
        /// </summary>
        int ItemCount;
        const string Articulos = "articulos";


        [Reactive] public string categoryId { get; set; }

        [Reactive] public Category Category { get; set; }

        [Reactive] public string CategoryName { get; set; }

        [Reactive] public bool IsLoading { get; set; }

        [Reactive] public string ItemCountString { get; set; }

        [Reactive] public int SortedByIndex { get; set; }

        [Reactive] public ObservableCollection<Category> SubCategories { get; private set; }


        public CategoryViewModel(IAccountService accountService, ICartService cartService, IProductService productService, IKart kart)
            : base(accountService, cartService, productService, kart)
        {
            ShowLoading = true;
            SortedByIndex = 0;
            _pageSize = 60;

            // WhenAnyValue also emits the current value when subscribed, so this runs once during
            // construction; RefreshTask returns early while categoryId is still null.
            this.WhenAnyValue(a => a.SortedByIndex).Subscribe(async _ =>
            {
                await RefreshTask();
            });
        }

        async Task RefreshTask()
        {
            try
            {
                if(categoryId == null)
                {
                    return;
                }
                Page = 0;
                // The service's sort option is one more than the picker index: SortedByIndex 0
                // requests sortedBy 1, and index 2 requests sortedBy 3.
                var category = await this.DoRun(() => _productService.GetCategory(categoryId, Page, sortedBy: SortedByIndex + 1));
                // The list is cleared only after the fetch returns, so the old products stay
                // visible if the call throws.
                ProductCollection.Clear();
                ProductCollection.AddRange(ConvertData(category.Products));
                // A category reporting 120 items shows "120 articulos".
                ItemCountString = category.ItemCount + " " + Articulos;
                ItemCount = category.ItemCount;
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);

            }
        }


        protected async override Task<IEnumerable<ProductItem>> LoadMore()
        {
            try
            {
                IsLoading = true;
                // Page is advanced before the call, so the request below asks for the next page
                // with the current sort.
                Page = NextPage;

                var category = await this.DoRun(() => _productService.GetCategory(categoryId, Page, sortedBy: SortedByIndex + 1));

                // A null category, like any exception, yields an empty batch instead of breaking
                // the paging; the finally block clears IsLoading on every path.
                if (category == null)
                    return Enumerable.Empty<ProductItem>();
                else
                {
                    CategoryName = category.Name;
                    return ConvertData(category.Products);
                }
            }
            catch (Exception ex)
            {
                Dialog.ShowToast(AppResources.error_msj);
                return Enumerable.Empty<ProductItem>();
            }
            finally
            {
                IsLoading = false;
            }

        }

        protected override void OnNavigatedTo(Parameters parameters)
        {
            categoryId = Parameters.Get<string>("CategoryId");
        }

        public async override Task OnAppearing()
        {
            // IsInit is set only in LoadOnce, so the kart check runs only on appearances after the
            // first load has been started.
            if (IsInit)
                await CheckKartTask(CancellationToken.None);
            await base.OnAppearing();
        }


        public override void LoadOnce()
        {
            IsInit = true;
            // Runs GetInitData on RxApp.MainThreadScheduler, where the bound collections and
            // properties it sets are updated.
            Observable.Start(async () => await GetInitData(categoryId, CancellationToken.None), RxApp.MainThreadScheduler);
        }

        async Task<Unit> GetInitData(string categoryId, CancellationToken ct)
        {
            Page = 0;

            try
            {
                if (string.IsNullOrEmpty(categoryId))
                    return Unit.Default;

                // The lambda returns false after filling the view and true when the service found
                // no category, and that flag is handed to DoRun. Unlike RefreshTask, this call
                // passes no page or sort and appends to ProductCollection without clearing it.
                await this.DoRun(async () =>
                {
                    var category = await _productService.GetCategory(categoryId);
                    if (category != null)
                    {
                        CategoryName = category.Name;
                        ProductCollection.AddRange(ConvertData(category.Products));
                        SubCategories = new ObservableCollection<Category>(category.SubCategories);
                        ItemCountString = category.ItemCount + " " + Articulos;
                        ItemCount = category.ItemCount;
                        return false;
                    }

                    return true;
                });
            }
            catch (Exception ex)
            {
                Dialog.ShowToast(AppResources.error_msj);
            }

            return Unit.Default;
        }
    }
}
