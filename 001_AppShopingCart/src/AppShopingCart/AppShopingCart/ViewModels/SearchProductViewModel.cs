/*
 * Runs a product search screen with a saved search history. Changes to the search term, the sort
 * index and user taps flow through reactive commands into SearchTask, which fetches the first page
 * of results into ProductCollection and then rebuilds the history list and writes it back to the
 * caching service under the "Search" key. SearchTaskPredic reuses the same history collection to
 * show matching history entries alongside prediction suggestions. LoadMore pages onward from
 * LastSearchParams. LoadOnce must build ProductCollectionSearch from the cache before SearchTask
 * and the delete and tab commands use it.
 */
using ReactiveUI.Fody.Helpers;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using ReactiveUI;
using System.Linq;
using System.Windows.Input;
using AppShopingCart.Core.Services;
using System.Collections.Generic;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Product;
using AppShopingCart.Core.Services.Response;
using AppShopingCart.Fonts;
using AppShopingCart.Home;
using AppShopingCart.Resources;


namespace AppShopingCart
{
    public class SearchProductViewModel : CartBaseViewModel
    {
        /// <summary>
        /// Compared with incoming parameters in SearchTask to decide whether to fetch again, and
        /// read by LoadMore for the term and sort of later pages.
        /// </summary>
        [Reactive] public SearchParams LastSearchParams { get; set; }
        [Reactive] public string SearchTerm { get; set; }
        [Reactive] public bool NoRecordsFound { get; private set; }
        [Reactive] public int SortedByIndex { get; set; }
        /// <summary>
        /// Set to true by the tab command before it searches a history entry.
        /// </summary>
        public bool IsValidToTab;
        /// <summary>
        /// Set to false after a full search and to true after a prediction search.
        /// </summary>
        public bool IsValidSearchResult;
        /// <summary>
        /// Emits true while SearchTerm is null or whitespace.
        /// </summary>
        private readonly ObservableAsPropertyHelper<bool> isEmptyState;

        private readonly ICachingService _cachingService;
        /// <summary>
        /// Suffix appended to the result count, as in "42 articulos".
        /// </summary>
        private const string Articulos = "articulos";

        public bool IsEmptyState => isEmptyState.Value;

        public ReactiveCommand<SearchParams, Unit> SearchCommand { get; }
        public ReactiveCommand<Unit, Unit> EnterSearchCommand { get; }
        public ReactiveCommand<Unit, Unit> ClearCommand { get; }
        [Reactive] public string ItemCountString { get; set; }

        public ICommand DeleteCommandSearch { get; set; }
        public ICommand TabCommandSearch { get; set; }

        [Reactive] public CustomObservableCollection<SearchObject> ProductCollectionSearch { get; set; }

        public SearchProductViewModel(IAccountService accountService, ICartService cartService,
            IProductService productService, IKart kart, ICachingService cachingService) 
            : base(accountService, cartService, productService, kart)
        {
            SearchCommand = ReactiveCommand.CreateFromTask<SearchParams, Unit>(SearchTask);

            // Builds parameters from the current term with the sort index shifted by one, so
            // picker index 0 sends sort 1. It can run only while SearchCommand is not executing.
            EnterSearchCommand = ReactiveCommand.CreateFromTask(
                ct => SearchTask(new SearchParams(SearchTerm, SortedByIndex + 1), ct),
                this.SearchCommand.IsExecuting.Select(a => !a));

            ClearCommand = ReactiveCommand.Create(ClearTask);

            SearchTerm = string.Empty;
            LastSearchParams = new SearchParams();

            SortedByIndex = 0;
            // Skip(1) drops the value WhenAnyValue emits at subscription, so setting the index to
            // 0 in the constructor starts no search. A later sort change re-runs the search only
            // when the term has at least 3 characters; a null term fails the check.
            this.WhenAnyValue(a => a.SortedByIndex).Skip(1).Where(_ => SearchTerm?.Length >= 3).Select(_ => Unit.Default).InvokeCommand(EnterSearchCommand);

           // Each term change hides the no-records message before the pipelines below react.
           var textChanged =  this.WhenAnyValue(a => a.SearchTerm)
              .Do(_ => NoRecordsFound = false);

            //reset the grid if the text is empty or too short
            textChanged.Where(x => string.IsNullOrWhiteSpace(x) || x.Length < 3)
                       .Select(_ => Unit.Default)
                       .InvokeCommand(ClearCommand);

            //if the text is empty, determine if we should show the empty state view
            isEmptyState = textChanged.Select(x => string.IsNullOrWhiteSpace(x))
                                      .ToProperty(this, x => x.IsEmptyState);

            _cachingService = cachingService;

            // Hands AddCartHistory to addingHistoryAction, which records the product id with the
            // current term.
            addingHistoryAction = async (value) =>
            {
               await AddCartHistory(value);
            };

            DeleteCommandSearch = new Command<string>(async x =>
            {
               await DeleteSearchHistory(x);
            });

            // Setting SearchTerm first sends the term through the text-change pipelines; the
            // search then uses only the term, so the sort falls back to the SearchParams default.
            TabCommandSearch = new Xamarin.Forms.Command<string>(async x =>
            {
                IsValidToTab = true;
                SearchTerm = x;
                await SearchTask(new SearchParams(x), CancellationToken.None);

            });
        }

        /// <summary>
        /// Loads the cached history newest first, then sets IsInit so OnAppearing starts checking
        /// the cart.
        /// </summary>
        public override async void LoadOnce()
        {
            var hist = await _cachingService.GetSafeAsync<List<Search>>("Search", new List<Search>());
            ProductCollectionSearch = new CustomObservableCollection<SearchObject>(
             hist.Select(x => new SearchObject(DeleteCommandSearch, TabCommandSearch)
             {
                 Name = x.Name,
                 Icon = x.Icon,
                 Date = x.Date
             }).OrderByDescending(x => x.Date));
            IsInit = true;
        }

        private async Task<Unit> SearchTask(SearchParams searchParams, CancellationToken ct)
        {
            try
            {
                // A call made while another search is running returns at once, and that request is
                // dropped.
                if (IsBusy) return Unit.Default;

                IsBusy = true;

                // Fetches only when there are no results yet or the parameters differ. The same
                // parameters with results already shown do nothing.
                if (ProductCollection.Count.Equals(0) || LastSearchParams != searchParams)
                {
                    Page = 0;

                    LastSearchParams = searchParams;
                    var searchProduct = _productService.SearchProducts(
                    searchParams.SearchTerms,
                    Page,
                    searchParams.SortedBy,
                    0,
                    ct);

                    var response = await DoRun(() => searchProduct);

                    ProductCollection.Clear();
                    ProductCollection.AddRange(ConvertData(response.Products));
                    ItemCountString = response.ItemCount + " "+ Articulos; 

                    NoRecordsFound = response.Products.IsNullOrEmpty();

                    // The history update changes a bound collection, so it runs on the main
                    // thread. It is not awaited, so IsBusy is set to false below before this block
                    // finishes, and this block sets it to false again.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        IsValidSearchResult = false;
                        ProductCollectionSearch.Clear();

                        var hist = await _cachingService.GetSafeAsync<List<Search>>("Search", new List<Search>());
                        // Matching trims both names and ignores case, so "Cable " and "cable"
                        // count as one term. A new term goes in front of the stored history only
                        // if it is not already there.
                        if (!hist.Any(r => r.Name.Trim().ToLower() == searchParams.SearchTerms.Trim().ToLower()))
                        {
                            ProductCollectionSearch.Add(new SearchObject(DeleteCommandSearch, TabCommandSearch)
                            {
                                Name = searchParams.SearchTerms,
                                Icon = FabricFonts.Rotate90Clockwise,
                                Date = DateTime.Now
                            });
                        }
                        ProductCollectionSearch.AddRange(hist.Select(x => new SearchObject(DeleteCommandSearch, TabCommandSearch)
                        {
                            Name = x.Name,
                            Icon = FabricFonts.Rotate90Clockwise,
                            Date = x.Date
                        }));
                        // Removes one item at index 10. For example, a new term plus 10 stored
                        // entries gives 11 items, so the last stored entry is dropped, leaving 10.
                        if (ProductCollectionSearch.Count > 10)
                        {
                            ProductCollectionSearch.RemoveAt(10);
                        }

                        // Replaces the collection with a new instance sorted newest first, which
                        // raises a change notification for the bound property.
                        ProductCollectionSearch = new CustomObservableCollection<SearchObject>(
                            ProductCollectionSearch.OrderByDescending(x => x.Date));

                        // Clears the cache key and then saves the whole list, so the stored
                        // history always mirrors the collection.
                        await _cachingService.Clear("Search");
                        await _cachingService.SaveAsync("Search", ProductCollectionSearch
                        .Select(x => new Search
                        {
                            Name = x.Name,
                            Icon = x.Icon,
                            Date = x.Date
                        }).ToList());

                        IsBusy = false;
                    });


                }
              
                IsBusy = false;

            }
            catch (Exception e)
            {
                // Any failure in the fetch resets IsBusy and shows a toast instead of throwing.
                IsBusy = false;
                Dialog.ShowToast(AppResources.error_msj);
            }

            return Unit.Default;
        }

        /// <summary>
        /// An empty term restores the history from the cache. Otherwise, the method keeps history
        /// entries whose names contain the term and do not exactly match a prediction, then appends
        /// up to 10 predictions. For example, with term "ca", history "cable" and "mouse", and
        /// predictions "cable" and "cat", the result is "cable" and "cat", both with the search
        /// icon.
        /// </summary>
        public async Task<Unit> SearchTaskPredic(SearchParams searchParams, CancellationToken ct)
        {
            try
            {

                if (String.IsNullOrEmpty(searchParams.SearchTerms))
                {
                    var hist = await _cachingService.GetSafeAsync<List<Search>>("Search", new List<Search>());
                    ProductCollectionSearch = new CustomObservableCollection<SearchObject>(
                     hist.Select(x => new SearchObject(DeleteCommandSearch, TabCommandSearch)
                     {
                         Name = x.Name,
                         Icon = x.Icon,
                         Date = x.Date
                     }).OrderByDescending(x => x.Date));
                    return Unit.Default;
                }
                else
                {
                    LastSearchParams = searchParams;
                    var products = await _productService.SearchProductsPredction(searchParams.SearchTerms, 10);

                    // ToArray takes a snapshot before the collection is cleared on the next line.
                    var prodHist = ProductCollectionSearch.Where(p => p.Name.Trim().ToLower().Contains(searchParams.SearchTerms.Trim().ToLower())
                                                                      && !products.Any(x => x.Name == p.Name))
                                                          .ToArray();

                    ProductCollectionSearch.Clear();
                    if (prodHist != null)
                    {
                        ProductCollectionSearch.AddRange(prodHist);
                    }
                    ProductCollectionSearch.AddRange(products.Select(x => new SearchObject(DeleteCommandSearch, TabCommandSearch)
                    {
                        Name = x.Name,
                        Icon = FabricFonts.Search,
                        Date = DateTime.Now
                    }));

                    IsValidSearchResult = true;
                }
            }
            catch (Exception e)
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
            return Unit.Default;
        }

        /// <summary>
        /// Resets the parameters, page and results, so the next SearchTask call sees an empty
        /// collection and fetches again.
        /// </summary>
        private void ClearTask()
        {
            LastSearchParams = new SearchParams();
            Page = 0;
            ProductCollection.Clear();
       

        }

        /// <summary>
        /// Refreshes the cart only after LoadOnce has completed.
        /// </summary>
        public override async Task OnAppearing()
        {
            if (IsInit)
            {
                await CheckKartTask(CancellationToken.None);
            }
            await base.OnAppearing();
        }

        /// <summary>
        /// Removes the first entry whose trimmed, case-insensitive name matches, then rewrites the
        /// cached history from the collection.
        /// </summary>
        private async Task DeleteSearchHistory(string nameKey)
        {
            var item = ProductCollectionSearch.FirstOrDefault(p => p.Name.Trim().ToLower() == nameKey.Trim().ToLower());
            ProductCollectionSearch.Remove(item);

            await _cachingService.Clear("Search");
            await _cachingService.SaveAsync("Search", ProductCollectionSearch
                .Select(x => new Search
                {
                    Name = x.Name,
                    Icon = x.Icon,
                    Date = x.Date
                }).ToList());

        }

        /// <summary>
        /// Advances Page to NextPage and fetches with the last search's term and sort. A null
        /// response or an exception yields an empty sequence, and an exception also shows a toast.
        /// </summary>
        protected override async Task<IEnumerable<ProductItem>> LoadMore()
        {
            try
            {
                Page = NextPage;
                ShowLoading = true;

                var response = await DoRun(() => _productService.SearchProducts(LastSearchParams.SearchTerms, Page, LastSearchParams.SortedBy));

                if (response is null) 
                    return Enumerable.Empty<ProductItem>();

                return ConvertData(response.Products);
            }
            catch (Exception e)
            {
                Dialog.ShowToast(AppResources.error_msj);
                return Enumerable.Empty<ProductItem>();
            }
        }

        /// <summary>
        /// Records the product with the current term only when the term is not empty.
        /// </summary>
        public async Task AddCartHistory(string productid)
        {
            if (SearchTerm.Length > 0)
            {
                await _cartService.AddCartHistory(productid, SearchTerm);
            }
        }

    }
}
