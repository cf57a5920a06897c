/*
 * Drives a product detail page: it loads one product, lets the user step its quantity, adds it to
 * or updates it in the cart, and toggles it as a favorite. OnNavigatedTo stores the product id,
 * and OnAppearing then uses it to load the product through the product service and derive the
 * starting quantity, its display text, the picture flag and the spec groups. AddToCartCommand
 * calls the cart service and then refreshes the shared cart total through the kart. After a
 * successful add or update, a message is sent on the bus. The two quantity commands step by the
 * product's step size, and FavoriteCommand calls the account service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using AppShopingCart.Base;
using AppShopingCart.Controls.CardsLayout.Base;
using AppShopingCart.Core.Services;
using AppShopingCart.Core.Services.Response;
using AppShopingCart.Fonts;
using AppShopingCart.Helpers;
using AppShopingCart.Home;
using AppShopingCart.Messages;
using AppShopingCart.Resources;
using AppShopingCart.Utils;
using AppShopingCart.Views.Popups;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Rg.Plugins.Popup.Services;

namespace AppShopingCart
{
    public class ProductViewModel : BaseViewModel
    {
        private readonly IProductService _productService;
        private readonly ICartService _cartService;
        private readonly IAccountService _accountService;
        private readonly IKart _kart;
        /// <summary>
        /// Set only from navigation parameters and read by OnAppearing, which does nothing while it
        /// is null or empty.
        /// </summary>
        private string ProductId;

        [Reactive] public ProductItem ProductItem { get; set; }
        [Reactive] public decimal Quantity {get;set;}
        [Reactive] public string QuantityDisplay {get;set;}
        [Reactive] public bool HasMore {get;set;}
        [Reactive] public bool IsFavorite {get;set;}
        [Reactive] public string ImgFavorite {get;set;}
        [Reactive] public CustomObservableCollection<ProductSpecsGroupingCollection> LstSpecs {get;set;}
        
        public ReactiveCommand<Unit, Unit> AddToCartCommand { get; private set; }
        public ReactiveCommand<Unit, Unit> ChangeQtyMinusCommand { get; private set; }
        public ReactiveCommand<Unit, Unit> ChangeQtyPlusCommand { get; private set; }
        public ReactiveCommand<Unit, Unit> FavoriteCommand { get; private set; }
        
        public ProductViewModel(
            IProductService productService,
            ICartService cartService,
            IKart kart,
            IAccountService accountService)
        {
            ShowLoading = true;
            _productService = productService;
            _kart = kart;
            _cartService = cartService;
            _accountService = accountService;

            AddToCartCommand = ReactiveCommand.CreateFromTask(ct => AddItemToCart(ct));
            ChangeQtyMinusCommand = ReactiveCommand.Create(() => 
            {
                ChangeQty(-1);
            });
            ChangeQtyPlusCommand = ReactiveCommand.Create(() => 
            {
                ChangeQty(1);
            });
            FavoriteCommand = ReactiveCommand.CreateFromTask(ct => MyFavorite(ct));

            // Placeholder product that OnAppearing replaces once the service returns data.
            ProductItem = new ProductItem();
            LstSpecs = new CustomObservableCollection<ProductSpecsGroupingCollection>();
            HasMore = false;
        }

        protected override void OnNavigatedTo(Parameters parameters)
        {
            base.OnNavigatedTo(parameters);
            ProductId = ParametersHelper.Get<string>(Parameters,"ProductId", null);
        }

        public override async Task OnAppearing()
        {
            try
            {
                if(string.IsNullOrEmpty(ProductId))
                    return;

                // DoRun wraps the service call, and any exception it lets through is caught below,
                // leaving the previous product state in place.
                var data = await this.DoRun(async () => await _productService.GetProduct(ProductId));

                ProductItem = new ProductItem(data);
                // Starts from the amount already in the cart, but never below the minimum: with
                // InCart 0 and Minimum 1 the quantity is 1, and with InCart 3 it is 3.
                Quantity = ProductItem.InCart > ProductItem.Minimum ? ProductItem.InCart : ProductItem.Minimum;
                // Type 1 shows whole numbers (1234 becomes "1,234"); every other type shows two
                // decimals ("1,234.50").
                QuantityDisplay = ProductItem.ProductTypeId.Equals(1) ? Quantity.ToString("#,##0") : Quantity.ToString("#,##0.00");
                HasMore = ProductItem.Current.Pictures.Any();
                if(ProductItem.IsFavorite)
                    ImgFavorite = FabricFonts.HeartFill;
                else{
                    ImgFavorite = FabricFonts.Heart;
                    IsFavorite = true;
                }
        
                // Cleared first so that appearing again does not duplicate the spec groups.
                LstSpecs.Clear();
                LstSpecs.AddRange(ProductItem.Current.SpecGroups.Select( a => new ProductSpecsGroupingCollection(a.Group,a.Specs.AsEnumerable())).ToArray());
            }
            catch (Exception )
            {
            }
        }

        public async Task LoadProductInformation(string productId)
        {
        }

        #region Cart

        public async Task AddItemToCart(CancellationToken ct)
        {
            try
            {
                ShowLoading = true;

                // An empty CartId means the product is not in the cart yet, so it is added;
                // otherwise the existing cart line is updated with the new quantity.
                if(string.IsNullOrWhiteSpace(ProductItem.CartId))
                {
                    await AddItem(ct);
                    return;
                }
                await UpdateItem(ct);
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }

        }

        private async Task AddItem(CancellationToken ct)
        {
            var result = await this.DoRun(async () => await _cartService.AddItemToCart(ProductItem.ProductId, Quantity, ct));

            // Updates the cart total kept by the kart with the amount returned for the added item.
            await _kart.RefreshCartAmount(result.Item.Amount);

            var parameters = new Dictionary<string, string>{
                {"ItemId", ProductItem.ProductId},
                {"ItemName", ProductItem.Name},
                {"Price", ProductItem.Price.ToString()}
            };

            FirebaseAnalytics.LogEvent("add_to_cart", parameters);

            // When the service asks for a notification, the bus message is sent only after the
            // popup's OK button is pressed; otherwise it is sent right after the toast.
            if(result.Notification.Display)
            {
                await PopupNavigation.Instance.PushAsync(
                    new HtmlBasedPopup(result.Notification.Message)
                    {
                        OnOkButtonCliked = NotifyItemWasAdded
                    }, 
                    true);
            }
            else
            {
                Dialog.ShowToast(ProductItem.Name + " Agregado al carrito");
                NotifyItemWasAdded();
            }
        }

        private async Task UpdateItem(CancellationToken ct)
        {
            // Uses the cart line id rather than the product id, and replaces that line's quantity
            // with Quantity.
            var result = await this.DoRun(async () => await _cartService.UpdateItemToCartSimple(ProductItem.CartId, Quantity,ct));

            Dialog.ShowToast(ProductItem.Name + " Actualizado en el carrito");

            await _kart.RefreshCartAmount(result.Item.Amount);

            NotifyItemWasAdded();
        }
     
        private void NotifyItemWasAdded()
        {
            // Broadcasts success to bus listeners, for both new and updated cart lines.
            this.SendToBus(this, new AddToCartSuccessfully());
        }
        #endregion
        public void ChangeQty(int action)
        {
            // The step size is scaled by the sign of action: with a step of 0.5 and action -1,
            // Quantity 1.5 becomes 1.0.
            var unit = ProductItem.ProductTypeStep * action;
            var result = Quantity + unit;

            // A decrease that would fall below the minimum is rejected with a toast, and Quantity
            // stays as it was; with Minimum 1.0, going from 1.0 to 0.5 is refused. No upper limit
            // is checked.
            if(result < ProductItem.Minimum)
            {
                var msj = ProductItem.GetDecimalQuantityFormatted(ProductItem.Minimum);
                Dialog.ShowToast(AppResources.product_minimun_quantity_message + " " + msj);
                return;
            }

            Quantity = result;
            QuantityDisplay = ProductItem.GetDecimalQuantityFormatted(result);
        }

        public async Task MyFavorite(CancellationToken ct)
        {
            // Each branch sets the icon, sends the flag's current value to the account service,
            // and then flips IsFavorite, so the next call takes the other branch.
            if(!IsFavorite)
            {
                ImgFavorite = FabricFonts.Heart;
                var result = await this.DoRun(async () => await _accountService.ChangeMyFavorite(ProductItem.ProductId,IsFavorite,ct));
                IsFavorite = true;
            }
            else
            {
                ImgFavorite = FabricFonts.HeartFill;
                var result = await this.DoRun(async () => await _accountService.ChangeMyFavorite(ProductItem.ProductId,IsFavorite,ct));
                IsFavorite = false;
            }
        }
    }
}
