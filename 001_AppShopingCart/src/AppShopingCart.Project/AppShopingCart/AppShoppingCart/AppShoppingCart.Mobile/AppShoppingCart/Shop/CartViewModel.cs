/*
 * Drives a shopping-cart screen. It loads the cart from a cart service and wraps it in a
 * CartObject that is wired to per-item commands. It then keeps amounts, the entry count and
 * notification flags in step with each change. Quantity buttons change only local item state; the
 * server gets the new quantity when UpdateItemCartCommand runs, which also copies the returned
 * amounts into Cart. Removing items, emptying the cart, applying coupons and saving lists each run
 * as a ReactiveCommand and report failures by toast or alert. Cart, TotalReccord and
 * CartNotifications are shared state that many of these tasks rewrite, and UpdateNotifications
 * must follow a Cart change for the flags to match it.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;

using System.Threading;
using System.Threading.Tasks;

using Acr.UserDialogs;

using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Services;
using AppShopingCart.Resources;
using AppShopingCart.Views.Popups;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Xamarin.Forms;

namespace AppShopingCart.Shop
{
    public class CartViewModel : BaseViewModel
    {
        /// <summary>
        /// Supplies cart reads and writes: load, row update, item settings, removal, clearing and
        /// coupons.
        /// </summary>
        private readonly ICartService _cartService;
        /// <summary>
        /// Used only to create a shopping list from the cart.
        /// </summary>
        private readonly IAccountService _accountService;

        /// <summary>
        /// Null until the first successful load, so CanGoForwardToPay and UpdateNotifications both
        /// check for null; it is replaced as a whole on load, removal and emptying.
        /// </summary>
        [Reactive] public CartObject Cart { get; set; }
        /// <summary>
        /// Created once in the constructor and never replaced; UpdateNotifications changes its
        /// flags in place.
        /// </summary>
        [Reactive] public CartNotifications CartNotifications { get; set; }
        [Reactive] public bool IsLoading { get; set; }
        [Reactive] public int Notifications { get; set; }
        /// <summary>
        /// Number of entries in Cart.Items, each of which is itself a sequence (see
        /// Items[0].FirstOrDefault()); below 1 the save-as-list popup is not shown.
        /// </summary>
        [Reactive] public int TotalReccord { get; set; }
        
        public ReactiveCommand<Unit, Unit> LoadKartCommand { get; set; }

        /// <summary>
        /// Gate before checkout: it returns false with an alert when no cart is loaded or the cart
        /// is below its minimum, and true otherwise; only the second alert adds MinimumOrder
        /// formatted as currency for the current culture.
        /// </summary>
        public bool CanGoForwardToPay()
        {
            if (Cart is null)
            {
                Dialog.ShowAlert("Cantidad mínima de compra",
                    "El monto de esta orden esta por debajo del minimo requerido");

                return false;
            }

            if (!Cart.CanGoToPayment())
            {
                Dialog.ShowAlert("Cantidad mínima de compra",
                    $"El monto de esta orden esta por debajo del minimo requerido, " +
                    $"{Cart.MinimumOrder:C}");

                return false;
            }

            return true;
        }

        public ReactiveCommand<Unit, Unit> AddToListCommand { get; set; }
        public ReactiveCommand<Unit, Unit> AddCouponCommand { get; set; }
        public ReactiveCommand<string, Unit> SaveListCommand { get; set; }
        public ReactiveCommand<string, Unit> ApplyCouponCommand { get; set; }

        public ReactiveCommand<Unit, Unit> CartEmptyCommand { get; set; }
        public ReactiveCommand<CartItemObject, Unit> RemoveFromCartCommand { get; set; }
        public ReactiveCommand<CartItemObject, Unit> ChangeQtyMinusCommand { get; set; }
        public ReactiveCommand<CartItemObject, Unit> ChangeQtyPlusCommand { get; set; }
        public ReactiveCommand<CartItemObject, Unit> UpdateNotReplaceItemInCartCommand { get; set; }
        public ReactiveCommand<CartItemObject, Unit> UpdateHasCommentItemToCartCommand { get; set; }
        public ReactiveCommand<CartItemObject, Unit> UpdateItemCartCommand { get; set; }

        public CartViewModel(ICartService cartService, IAccountService accountService)
        {
            CartNotifications = new CartNotifications();
            _cartService = cartService;
            _accountService = accountService;
            TotalReccord = 0;

            // Only this command has a can-execute condition, so the cart loads only while
            // Session.IsAuthenticated reports true; InvokeCommand in OnAppearing does nothing
            // otherwise.
            LoadKartCommand = ReactiveCommand.CreateFromTask(LoadKartTask, Session.IsAuthenticated);
            AddToListCommand = ReactiveCommand.CreateFromTask(AddToListTask);
            AddCouponCommand = ReactiveCommand.CreateFromTask(AddCouponTask);
            SaveListCommand = ReactiveCommand.CreateFromTask<string, Unit>(SaveListTask);
            ApplyCouponCommand = ReactiveCommand.CreateFromTask<string, Unit>(ApplyCouponTask);

            CartEmptyCommand = ReactiveCommand.CreateFromTask(CartEmptyTask);
            // Minus and plus are synchronous and never call the service; they only change the item
            // locally and mark it with ChangeQty.
            ChangeQtyMinusCommand = ReactiveCommand.Create<CartItemObject>((CartItemObject Item) => { ChangeQty(Item, -1); });
            ChangeQtyPlusCommand = ReactiveCommand.Create<CartItemObject>((CartItemObject Item) => { ChangeQty(Item, 1); });
            UpdateItemCartCommand = ReactiveCommand.CreateFromTask<CartItemObject, Unit>(UpdateItemToCartTask);
            UpdateNotReplaceItemInCartCommand = ReactiveCommand.CreateFromTask<CartItemObject, Unit>(CheckNotReplace);
            UpdateHasCommentItemToCartCommand = ReactiveCommand.CreateFromTask<CartItemObject, Unit>(HasComent);
            RemoveFromCartCommand = ReactiveCommand.CreateFromTask<CartItemObject, Unit>(RemoveFromCarTask);
        }

        /// <summary>
        /// Sends the item's current InCart quantity for its CartId and copies the returned order
        /// amounts into Cart; on failure a toast is shown, ChangeQty stays set and the Cart amounts
        /// keep their old values.
        /// </summary>
        public async Task<Unit> UpdateItemToCartTask(CartItemObject Item, CancellationToken ct)
        {
            try
            {
                ShowLoading = false;

                var info = await DoRun(() => _cartService.RowUpdateItemToCart(Item.CartId, Item.InCart, ct));
                Item.ChangeQty = false;

                // The names differ between the response and the cart: OrderAmount becomes Subtotal
                // and CurrentAmount becomes Total.
                Cart.Subtotal = info.OrderAmount;
                Cart.Discount = info.Discount;
                Cart.Shipping = info.Shipping;
                Cart.Tax = info.Tax;
                Cart.Total = info.CurrentAmount;
                Cart.MinimumOrder = info.MinimumOrder;
                UpdateNotifications();
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }

            return Unit.Default;
        }

        public void ChangeQty(CartItemObject item, int action)
        {
            // One step moves the quantity by ProductTypeStep, e.g. InCart 2, step 0.5, action -1
            // gives 1.5; with Minimum 2 the toast shows and the item is left unchanged.
            decimal temp = item.InCart + item.ProductTypeStep * action;

            if (temp < item.Minimum)
            {
                string quantityFormatted = item.GetDecimalQuantityFormatted(item.Minimum);
                string quantityLimitMessage = $"{AppResources.product_minimun_quantity_message} {quantityFormatted}";
                Dialog.ShowToast(quantityLimitMessage);
                return;
            }

            item.ChangeQty = true;
            item.InCart = temp;
            // Line total follows the new quantity, e.g. 1.5 × 40 = 60.
            item.QuantityAndPrice = temp * item.Price;
        }

        public async Task<Unit> CheckNotReplace(CartItemObject Item, CancellationToken ct)
        {
            // The flag is flipped locally before the request, and the empty catch below hides any
            // failure, so the local value stays flipped either way.
            Item.notReplace = !Item.notReplace;
            ShowLoading = false;

            try
            {
                await DoRun(
                    () => _cartService.UpdateItemSetting(Item.CartId, Item.notReplace, Item.Comment, ct));
            }
            catch
            {
            }

            return Unit.Default;
        }

        public async Task<Unit> HasComent(CartItemObject Item, CancellationToken ct)
        {
            // When a comment already exists, the cancel button reads "Borrar", because cancelling
            // clears it.
            string cancelButtonText = string.IsNullOrEmpty(Item.Comment) ? "Cancelar" : "Borrar";
            // OK is enabled only for non-blank text, via OnTextChanged; MaxLength caps the comment
            // at 200 characters.
            var conf = new PromptConfig
            {
                Title = "",
                Message = "Agrega tu comentario aqui...",
                OkText = "Guardar",
                CancelText = cancelButtonText,
                Text = Item.Comment,
                MaxLength = 200,
                OnTextChanged = (PromptTextChangedArgs args) => { args.IsValid = !string.IsNullOrWhiteSpace(args.Value); },
                OnAction = async (result) =>
                {
                    Item.hasComment = !Item.hasComment;
                    ShowLoading = false;

                    // OK stores the typed text; either cancel label clears the comment and
                    // hasComment. Both paths then send the comment together with the item's
                    // current notReplace value.
                    if (result.Ok)
                    {
                        Item.hasComment = true;
                        Item.Comment = result.Value;
                    }
                    else
                    {
                        Item.hasComment = false;
                        Item.Comment = string.Empty;
                    }

                    try
                    {
                        // Uses CancellationToken.None because this callback runs after HasComent
                        // has already returned, so the command's token no longer covers it.
                        await DoRun(() => _cartService.UpdateItemSetting(Item.CartId, Item.notReplace, Item.Comment, CancellationToken.None));
                    }
                    catch
                    {
                    }
                }
            };

            // Prompt is not awaited, so the command finishes before the user answers and the
            // update happens later in OnAction.
            Dialog.Prompt(conf);

            return Unit.Default;
        }

        private async Task<Unit> RemoveFromCarTask(CartItemObject Item, CancellationToken ct)
        {
            try
            {
                ShowLoading = true;
                // The request starts here, and DoRun receives the task that is already running.
                var task = _cartService.RemoveItemFromCart(Item.CartId, ct);
                var cart = await DoRun(() => task);

                // Rebuilds the cart from the server response and hands it the same commands, so
                // the new item rows stay bound to this view model.
                Cart = new CartObject(
                    cart,
                    RemoveFromCartCommand,
                    UpdateItemCartCommand,
                    ChangeQtyMinusCommand,
                    ChangeQtyPlusCommand,
                    UpdateNotReplaceItemInCartCommand,
                    UpdateHasCommentItemToCartCommand);

                int itemCounts = Cart.Items.Count;
                TotalReccord = itemCounts > 0 ? itemCounts : 0;
                Notifications = cart.Notifications;
                UpdateNotifications();

                // Pushes the server's current amount to the shared cart total shown elsewhere in
                // the app.
                await Kart.RefreshCartAmount(cart.CurrentAmount);

                Dialog.ShowToast("Articulo fue eliminado de su carrito!");
            }
            catch (Exception)
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
            finally
            {
                // Resets the loading state on both success and failure.
                ShowLoading = false;
            }

            return Unit.Default;
        }

        private async Task AddToListTask()
        {
            await PromptForListName();
        }

        private async Task AddCouponTask()
        {
            var popup = new CaptureCouponPopup();
            popup.CouponAdded = CuponUpdatedAction;
            // The popup reports the entered code through CouponAdded, which leads to
            // CuponUpdatedAction and then ApplyCouponCommand.
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(popup);
        }

        protected override void OnNavigatedTo(Utils.Parameters parameters)
        {
            base.OnNavigatedTo(parameters);
        }

        public async Task LoadKartTask(CancellationToken ct)
        {
            try
            {
                IsLoading = true;
                var cart = await DoRun(() => _cartService.GetCartAsync(ct));

                // A null response leaves the existing Cart, counts and flags as they were.
                if (cart != null)
                {
                    Cart = new CartObject(cart,
                        RemoveFromCartCommand,
                        UpdateItemCartCommand,
                        ChangeQtyMinusCommand,
                        ChangeQtyPlusCommand,
                        UpdateNotReplaceItemInCartCommand,
                        UpdateHasCommentItemToCartCommand);

                    var itemCounts = Cart.Items.Count;
                    TotalReccord = itemCounts;
                    Notifications = cart.Notifications;
                    await Kart.RefreshCartAmount(cart.CurrentAmount);

                    // Logs the CartId of the first element of the first entry, or an empty string
                    // when the cart has no entries.
                    FirebaseAnalytics.LogEvent("view_list", "items",
                        (itemCounts > 0) ? Cart.Items[0].FirstOrDefault().CartId : "");

                    UpdateNotifications();
                }

                // IsLoading is cleared on the success path here and in the catch below.
                IsLoading = false;
            }
            catch
            {
                IsLoading = false;
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        private void UpdateNotifications()
        {
            if (Cart is null)
            {
                return;
            }

            // Example: a cart below its minimum gets IsCartUnderTheMinimunAmount true, the same
            // test that makes CanGoForwardToPay refuse.
            CartNotifications.IsCartUnderTheMinimunAmount = !Cart.CanGoToPayment();
            CartNotifications.HasDifferentDates = Cart.HasDifferentShippingZone();
            CartNotifications.DidProductsChange = Cart.HasProductsWithNotifications();
        }

        public override async Task OnAppearing()
        {
            // Starts on the main-thread scheduler and then invokes the load command, so the load
            // begins on the UI thread and respects the command's authentication condition.
            Observable.Start(() => { }, RxApp.MainThreadScheduler).InvokeCommand(this, vm => vm.LoadKartCommand);
        }

        private async Task PromptForListName()
        {
            // With no entries there is nothing to save, so no popup opens.
            if (TotalReccord < 1)
            {
                return;
            }

            CreateListPopUp popup = new CreateListPopUp();
            popup.ListCreated = OnCreateListAction;
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(popup);
        }

        private async Task CartEmptyTask(CancellationToken ct)
        {
            // Confirm is not awaited; the clear happens only when the user answers "Si", and it
            // runs with CancellationToken.None for the same reason as the comment prompt.
            var conf = new ConfirmConfig
            {
                CancelText = "No",
                OkText = "Si",
                Title = "Limpiar carrito",
                Message = "¿Estas seguro que deseas borrar los artículos del carrito?",
                OnAction = async (bool result) =>
                {
                    if (result)
                    {
                        await OnCartEmptyTask(CancellationToken.None);
                    }
                }
            };

            Dialog.Confirm(conf);
        }

        private async Task OnCartEmptyTask(CancellationToken ct)
        {
            try
            {
                ShowLoading = true;

                var task = _cartService.RemoveAllToCart(ct);
                await DoRun(() => task);
                // Replaces the cart with an empty CartObject and sets the shared total to zero,
                // without reloading from the server.
                Cart = new CartObject();
                TotalReccord = 0;
                await Kart.RefreshCartAmount(0);
            }
            catch(Exception ex)
            {
                Dialog.ShowAlert(AppResources.title_site, ex.Message);
            }
        }

        private void OnCreateListAction(string listName)
        {
            // Items[0] exists here because the popup opens only when TotalReccord is at least 1;
            // the event is logged before the name is checked.
            FirebaseAnalytics.LogEvent("add_to_lis", "items", Cart.Items[0].FirstOrDefault().CartId);
            // Blank or whitespace names are dropped, so SaveListCommand runs only with a real
            // name.
            Observable
                .Return(listName)
                .Where(a => !string.IsNullOrWhiteSpace(a))
                .InvokeCommand(SaveListCommand);
        }

        private async Task<Unit> SaveListTask(string name, CancellationToken ct)
        {
            var task = _accountService.CreateShoppingList(ct, name);

            try
            {
                var response = await DoRun(() => task);

                // The service's message is shown only when a response came back.
                if (!(response is null))
                {
                    Dialog.ShowToast(response.Message);
                }
            }
            catch(Exception ex)
            {
                Dialog.ShowAlert(AppResources.title_site, ex.Message);
            }

            return Unit.Default;
        }

        private void CuponUpdatedAction(string coupon)
        {
            // Moves to the main thread before passing the coupon on; a blank code does not reach
            // ApplyCouponCommand.
            Observable
                .Start(() => { }, RxApp.MainThreadScheduler)
                .Select(a => coupon)
                .Where(a => !string.IsNullOrWhiteSpace(a))
                .InvokeCommand(ApplyCouponCommand);
        }

        private async Task<Unit> ApplyCouponTask(string coupon, CancellationToken ct)
        {
            var task = _cartService.ApplyCoupon(ct, coupon);

            try
            {
                var response = await DoRun(() => task);

                // The null-conditional lets a null response reach the toast as a null message
                // instead of failing.
                Dialog.ShowToast(response?.Message);

                // Reloads the whole cart so the discount and totals reflect the coupon;
                // LoadKartTask handles its own errors, so the catch here covers only the coupon
                // call.
                await LoadKartTask(ct);
            }
            catch (Exception ex)
            {
                Dialog.ShowAlert(AppResources.title_site, ex.Message);
            }

            return Unit.Default;
        }
    }
}
