/*
 * Shows a paged list of products on special offer, with categories read from a cache, a sort index
 * and a category filter. LoadOnce marks the model initialised and queues GetInitData, which fills
 * Categories and loads the first page only if ProductCollection is empty. Changing SortedByIndex,
 * running FilterSpecialesCommand and the base class calling LoadMore all go through GetOffers.
 * GetOffers reads the shared Page, category and sort values, then updates ItemCountString as a
 * side effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Product;
using AppShopingCart.Core.Services;
using AppShopingCart.Home;
using AppShopingCart.Resources;
using Microsoft.AppCenter.Crashes;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace AppShopingCart.Products
{
    public class ProductOfferListViewModel : CartBaseViewModel
    {
        readonly ICachingService _cachingService;

        /// <summary>
        /// Suffix appended to the item count shown in ItemCountString.
        /// </summary>
        const string Articulos = "articulos";
        
        public CustomObservableCollection<CategoryObject> Categories { get; set; } = new CustomObservableCollection<CategoryObject>();
        
        public ProductOfferListViewModel(IAccountService accountService, ICartService cartService, IProductService productService, ICachingService cachingService, IKart kart) 
            : base(accountService, cartService, productService, kart)
        {
            ShowLoading = true;
            _cachingService = cachingService;
            
            FilterSpecialesCommand = ReactiveCommand.CreateFromTask<CategoryObject, Unit>(FilterSpecialesTask);

            // WhenAnyValue emits the current value when subscribed, so this subscription
            // immediately calls RefreshTask once; that call returns early unless IsInit is already
            // set.
            SortedByIndex = 0;

            // The handler is async void, so RefreshTask catches its own errors and shows a toast.
            this.WhenAnyValue(a => a.SortedByIndex).Subscribe(async _ => {await RefreshTask(CancellationToken.None);});
        }

        public ReactiveCommand<CategoryObject, Unit> FilterSpecialesCommand { get; private set; }

        [Reactive]
        public CategoryObject SelectedCategory { get; set; }

        [Reactive]
        public string ItemCountString { get; set; }
        
        [Reactive]
        public int SortedByIndex { get; set; }

        protected override async Task<IEnumerable<ProductItem>> LoadMore()
        {
            try
            {
                // Page is moved to NextPage before fetching, so GetOffers requests the next page
                // for the currently selected category.
                Page = NextPage;
                return await GetOffers(CancellationToken.None, SelectedCategory?.CategoryId);
            }
            catch (Exception)
            {
                Dialog.ShowToast(Resources.AppResources.error_msj);
                
                return Enumerable.Empty<ProductItem>();
            }
        }

        public override async Task OnAppearing()
        {
            // The kart is only checked once LoadOnce has run.
            if(IsInit)
                await CheckKartTask(CancellationToken.None);
            
            await base.OnAppearing();
        }

        public override void LoadOnce()
        {
            IsInit = true;
            
            // Schedules GetInitData on the main thread scheduler so collection updates happen on
            // the UI thread.
            Observable.Start(async () => await GetInitData(CancellationToken.None), RxApp.MainThreadScheduler);
        }

        private async Task GetInitData(CancellationToken ct)
        {
            try
            {
                var cats = await _cachingService.GetSafeAsync("Categories", Enumerable.Empty<Category>());
                
                Categories.Clear();
                Categories.AddRange(cats.Select(a => new CategoryObject(a)));
                
                // Categories are refreshed on every call, but products are fetched only when none
                // are loaded yet.
                if(!ProductCollection.Count.Equals(0)) return;
                
                ShowLoading = true;

                var itemToShow = await GetOffers(ct);
                
                ProductCollection.Clear();
                ProductCollection.AddRange(itemToShow);
            }
            catch (Exception)
            {
                Dialog.ShowToast(Resources.AppResources.error_msj);
            }
        }

        private async Task RefreshTask(CancellationToken ct)
        {
            try
            {
                // Ignores sort changes that arrive before LoadOnce has run.
                if(!IsInit) return;

                // A new sort order restarts at page 0 and replaces the list rather than appending
                // to it.
                Page = 0;

                var itemToShow = await GetOffers(ct, SelectedCategory?.CategoryId);

                ProductCollection.Clear();
                ProductCollection.AddRange(itemToShow);
            }
            catch
            {
                Dialog.ShowToast(Resources.AppResources.error_msj);
            }
        }
        
        /// <summary>
        /// Uses the category passed to the command, not SelectedCategory. Exceptions are not caught
        /// here, so they surface through the command's ThrownExceptions.
        /// </summary>
        private async Task<Unit> FilterSpecialesTask(CategoryObject category, CancellationToken ct)
        {
            ProductCollection.Clear();
            Page = 0;

            var items = await GetOffers(ct, category?.CategoryId);

            ProductCollection.AddRange(items);

            return Unit.Default;
        }

        private async Task<IEnumerable<ProductItem>> GetOffers(CancellationToken ct, string category = null)
        {
            // The service receives the sort index shifted by one: picker index 0 is sent as 1, and
            // index 2 as 3.
            var products = await DoRun(() => _productService.GetProductsInSpecial(Page, category, ct, SortedByIndex + 1));
            
            var items = ConvertData(products.Products);

            // For example, an ItemCount of 25 gives "25 articulos".
            ItemCountString = products.ItemCount + $" {Articulos}";
            
            return items;
        }
    }
}
