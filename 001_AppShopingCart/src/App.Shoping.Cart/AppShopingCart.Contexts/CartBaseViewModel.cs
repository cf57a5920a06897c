/*
 * Base view model for product lists whose items can be added to the cart, stepped up or down,
 * updated or removed. The constructor wires the reactive commands to the cart tasks, and
 * ConvertData hands those same commands to every ProductItem, so each item's buttons route back
 * here. ChangeQty only edits the item locally; UpdateItemInCartCommand then sends InCart to the
 * cart service. Each server call writes the returned quantity, cart id and display text back onto
 * the item and refreshes the kart total. ProductCollection pages through the overridable LoadMore,
 * gated by CanLoadMore, and CheckKartTask re-syncs all loaded items against the server cart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Base;
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Models.Product;
using AppShopingCart.Core.Services;
using AppShopingCart.Home;
using AppShopingCart.Resources;
using AppShopingCart.Views.Popups;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Extended;

namespace AppShopingCart
{
    public class CartBaseViewModel : BaseViewModel
    {
        [Reactive]
        public bool IsInit { get; set; }
        public ReactiveCommand<ProductItem, Unit> AddToCartCommand{ get; set; }
        public ReactiveCommand<ProductItem, Unit> ChangeQtyMinusCommand { get; set; }
        public ReactiveCommand<ProductItem, Unit> ChangeQtyPlusCommand { get; set; }

        public ReactiveCommand<ProductItem, Unit> UpdateItemInCartCommand { get; set; }

        public ReactiveCommand<ProductItem, Unit> DeleteItemToCartCommand { get; set; }

        public InfiniteScrollCollection<ProductItem> ProductCollection { get; set; }
        public CustomObservableCollection<AppShopingCart.Base.ProductItemGroupingCollection> ProductCollectionGrouping { get; set; }

        /// <summary>
        /// Integer division of loaded items by page size, e.g. 60 items gives 2 and 45 items gives
        /// 1; CanLoadMore compares it with Page.
        /// </summary>
        public int NextPage => ProductCollection.Count / _pageSize;

        public int NextPageGrouping => ProductCollectionGrouping.Count / _pageSize;

        public int _pageSize = 30;
        /// <summary>
        /// Upper bound on loaded items; once ProductCollection reaches it, CanLoadMore stops
        /// further paging.
        /// </summary>
        private readonly int _maxItemsLoad = 1000;

        protected readonly IProductService _productService;
        protected readonly IAccountService _accountService;
        protected readonly ICartService _cartService;
        protected readonly AppShopingCart.Core.Services.IKart _kart;


        /// <summary>
        /// Invoked with the product id after an add call returns, through a null-conditional call,
        /// so subclasses may leave it unset.
        /// </summary>
        protected Action<string> addingHistoryAction;


        public CartBaseViewModel(IAccountService accountService, ICartService cartService, IProductService productService, AppShopingCart.Core.Services.IKart kart)
        {
            IsInit = false;
            _productService = productService;
            _accountService = accountService;
            _cartService = cartService;
            _kart = kart;
                
            AddToCartCommand = ReactiveCommand.CreateFromTask<ProductItem>(AddToCartTask);
            UpdateItemInCartCommand = ReactiveCommand.CreateFromTask<ProductItem>(UpdateItemToCartTask);
            DeleteItemToCartCommand = ReactiveCommand.CreateFromTask<ProductItem>(DeleteToCartTask);
            // The sign is multiplied by the item's ProductTypeStep in ChangeQty, so minus
            // subtracts one step rather than one unit.
            ChangeQtyMinusCommand = ReactiveCommand.Create<ProductItem>((ProductItem item) => ChangeQty(item, decimal.MinusOne));
            ChangeQtyPlusCommand = ReactiveCommand.Create<ProductItem>((ProductItem item) => ChangeQty(item, decimal.One));
            ProductCollectionGrouping = new CustomObservableCollection<ProductItemGroupingCollection>();
            // The scroll collection calls these two delegates to decide whether to fetch and to
            // get the next batch.
            ProductCollection = new InfiniteScrollCollection<ProductItem>
            {
                OnLoadMore = () => LoadMore(),
                OnCanLoadMore = () => CanLoadMore()
            };
        }

        public List<ProductItem> ConvertData(IEnumerable<Product> items)
        {
            // Each product is wrapped together with the five shared commands, so commands raised
            // from an item run against this view model.
            return (from a in items.Safe()
                    select new ProductItem(a, AddToCartCommand, ChangeQtyMinusCommand, ChangeQtyPlusCommand, UpdateItemInCartCommand, DeleteItemToCartCommand)).ToList();
        }

        public List<ProductItemGroupingCollection> ConvertDataGroup(IEnumerable<FavoriteDto> items, string imgBase)
        {
            // Each dto becomes one group named by its Category, with its products converted using
            // imgBase as the image base.
            return (from a in items.Safe()
                    select new ProductItemGroupingCollection(a.Category, ConvertData(a.Products.ToProducts(imgBase)))).ToList();
        }
        
        public void ChangeQty(ProductItem item, decimal productTypeStep)
        {
            // Example: InCart 2, step 0.5 and minus (-1) give 1.5; only the lower bound Minimum is
            // checked here.
            var newCart = item.InCart + item.ProductTypeStep * productTypeStep;

            // Below Minimum, a toast shows the formatted minimum and the item is left unchanged.
            if(newCart < item.Minimum)
            {
                string minimunQty = item.GetDecimalQuantityFormatted(item.Minimum);
                Dialog.ShowToast(AppResources.product_minimun_quantity_message + " " + minimunQty);
            }
            else
            {
                // Marks the quantity as edited locally and not yet sent; UpdateItemToCartTask
                // clears the flag after a successful response.
                item.ChangeQty = true;
                item.InCart = newCart;
                item.InCartDisplay = item.GetDecimalQuantityFormatted(newCart);
            }
        }

        public async Task<Unit> AddToCartTask(ProductItem item, CancellationToken ct)
        {
            try
            {
                ShowLoading = true;
                // Requests one unit; the quantity actually stored is taken from the response
                // below.
                var response =
                    await DoRun<ItemUpdated>(() => _cartService.AddItemToCart(item.ProductId, Decimal.One, ct));

                // Runs before the response is checked, so history is recorded even when no item
                // comes back.
                addingHistoryAction?.Invoke(item.ProductId);

                var result = response?.Item;
                // A null response or null item leaves the item untouched and skips the total
                // refresh and the popup.
                if (result == null)
                    return Unit.Default;
                item.InCart = result.InCart;
                item.CartId = result.CartId;
                item.InCartDisplay = item.GetDecimalQuantityFormatted(result.InCart);
                await _kart.RefreshCartAmount(result.Amount);

                // The server-supplied HTML message is shown only after the item and cart total are
                // updated.
                if (response.Notification.Display)
                {
                    var popup = new HtmlBasedPopup(response.Notification.Message);
                    await PopupNavigation.Instance.PushAsync(popup, true);
                }

            }
            catch (Exception ex)
            {
                // Any failure, including from the popup, ends in the same generic toast.
                Dialog.ShowToast(AppResources.error_msj);
            }

            return Unit.Default;
        }

        public async Task<Unit> UpdateItemToCartTask(ProductItem item, CancellationToken ct)
        {
            try
            {
                ShowLoading = false;
                var response =
                    await DoRun<ItemUpdated>(() => _cartService.UpdateItemToCartSimple(item.CartId, item.InCart, ct));

                var result = response?.Item;
                if (result == null)
                    return Unit.Default;
                item.ChangeQty = false;
                item.InCart = result.InCart;
                item.InCartDisplay = item.GetDecimalQuantityFormatted(result.InCart);
                await _kart.RefreshCartAmount(result.Amount);
            }
            catch (Exception ex)
            {
                Dialog.ShowToast(AppResources.error_msj);
            }

            return Unit.Default;
        }

        public async Task<Unit> DeleteToCartTask(ProductItem Item, CancellationToken ct)
        {
            try
            {
                ShowLoading = true;
                var result = await DoRun(() => _cartService.RemoveItemFromCartSimple(Item.CartId, ct));
                // Logged only after the removal call returns without throwing, with the price
                // converted to text.
                FirebaseAnalytics.LogEvent("remove_from_cart", new Dictionary<string, string> { { "ItemId", Item.ProductId }, { "ItemName", Item.Name }, { "Price", Item.Price.ToString() } });
                // Resets the item to its "not in cart" state, the same state CheckKartTask gives
                // items missing from the cart.
                Item.CartId = null;
                Item.InCart = decimal.Zero;
                Item.InCartDisplay = "";

                // The cart total comes from the removal result rather than from a separate fetch.
                await _kart.RefreshCartAmount(result.Amount);
            }
            catch (Exception ex)
            {
                Dialog.ShowToast(AppResources.error_msj);
            }

            return Unit.Default;
        }

        protected virtual async Task<IEnumerable<ProductItem>> LoadMore()
        {
            // Default yields nothing, so subclasses override this to supply further pages.
            return Enumerable.Empty<ProductItem>();
        }

        protected bool CanLoadMore()
        {
            // Examples: 0 items gives false; 30 items with Page 1 and NextPage 1 gives false; 30
            // items with Page 0 gives true.
            return ProductCollection.Count > 0 && ProductCollection.Count < _maxItemsLoad && Page != NextPage;
        }

        public async Task CheckKartTask(CancellationToken ct)
        {
            try
            {
                var getCartResult = await DoRun(() => _cartService.GetCartAsync(ct));

                if(getCartResult != null)
                {
                    // Every loaded item is matched by ProductId against the server cart, taking
                    // the first matching cart line.
                    foreach (var Item in ProductCollection)
                    {
                        CartItem goodItem = getCartResult.Items.FirstOrDefault(a => a.ProductId.Equals(Item.ProductId));
                        if (goodItem == null)
                        {
                            // Items no longer in the server cart are cleared so stale quantities
                            // do not stay on screen.
                            Item.CartId = null;
                            Item.InCart = decimal.Zero;
                            Item.InCartDisplay = "";
                        }
                        else
                        {
                            Item.CartId = goodItem.CartId;
                            Item.InCart = goodItem.InCart;
                            Item.InCartDisplay = Item.GetDecimalQuantityFormatted(goodItem.InCart);
                        }
                    }
                    // Refreshes the total from the fetched cart's CurrentAmount after all items
                    // are synced.
                    await Kart.RefreshCartAmount(getCartResult.CurrentAmount);
                }
            }
            catch (Exception ex)
            {
                // On failure items keep whatever state the loop reached, and only a toast is
                // shown.
                Dialog.ShowToast(AppResources.error_msj); 
            }
        }
    }
}
