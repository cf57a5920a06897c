/*
 * Lets a user edit an existing order: it loads the order, searches products to add, and changes,
 * comments on, flags or removes order items, then saves or cancels the order. Every item change
 * goes to _accountService.OrderItemModify with the order id from the navigation parameter and the
 * order's TmpKey, and the local Order is updated only after that call returns. Product search is
 * driven by SearchTerm changes and pages further results through an infinite scroll collection.
 * The item commands are handed into each OrderObject and OrderItemObject, so item rows call back
 * into this view model. Save, cancel, a failed save and an order that cannot be found all end by
 * sending SuccessfullMessage on the bus.
 */
using AppShopingCart.Core.Models.Order;
using AppShopingCart.Core.Models.Product;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services;
using AppShopingCart.Core.Services.Request;
using AppShopingCart.Core.Services.Response;
using AppShopingCart.Home;
using AppShopingCart.Messages;
using AppShopingCart.Resources;
using AppShopingCart.Shop;
using AppShopingCart.Utils;
using Xamarin.Essentials;
using Acr.UserDialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Extended;
using AppShopingCart.Core.Extensions;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace AppShopingCart
{
    public class ModifyViewModel : BaseViewModel
    {
        protected readonly IProductService _productService;
        protected readonly IAccountService _accountService;
        protected readonly IKart _kart;

        /// <summary>
        /// The order being edited; it is replaced as a whole by LoadOrderTask, and every item
        /// command reads its TmpKey.
        /// </summary>
        [Reactive]
        public OrderObject Order { get; set; }

        [Reactive]
        public string SearchTerm { get; set; }
        /// <summary>
        /// True only when the last search returned at least one product; AddToCartTask resets it to
        /// false.
        /// </summary>
        [Reactive]
        public bool RecordsFound { get; set; }

        /// <summary>
        /// Search results; the first page comes from SearchTask and further pages from LoadMore,
        /// gated by CanLoadMore.
        /// </summary>
        public InfiniteScrollCollection<ProductItem> ProductCollection { get; }
        /// <summary>
        /// Page index derived from how many results are loaded, e.g. 60 results with a page size of
        /// 30 gives page 2.
        /// </summary>
        public int NextPage => ProductCollection.Count / _pageSize;
        /// <summary>
        /// Set in OnNavigatedTo; every server call reads its OrderId, so it must be set before any
        /// command runs.
        /// </summary>
        OrderAction _orderAction { get; set; }
        int _pageSize = 30;
        /// <summary>
        /// Upper bound on loaded results; CanLoadMore stops paging once the collection reaches
        /// 1000.
        /// </summary>
        readonly int _maxItemsLoad = 1000;
        public ReactiveCommand<string, Unit> SearchCommand { get; set; }
        public ReactiveCommand<Unit, Unit> LoadOrderCommand { get; set; }
        public ReactiveCommand<ProductItem, Unit> AddToCartCommand { get; set; }
        public ReactiveCommand<OrderItemObject, Unit> RemoveFromCartCommand { get; set; }
        public ReactiveCommand<OrderItemObject, Unit> ChangeQtyMinusCommand { get; set; }
        public ReactiveCommand<OrderItemObject, Unit> ChangeQtyPlusCommand { get; set; }
        public ReactiveCommand<OrderItemObject, Unit> UpdateNotReplaceItemInCartCommand { get; set; }
        public ReactiveCommand<OrderItemObject, Unit> UpdateHasCommentItemToCartCommand { get; set; }
        public ReactiveCommand<OrderItemObject, Unit> UpdateItemCartCommand { get; set; }
        public ReactiveCommand<Unit, Unit> SaveChangeCommand { get; set; }
        public ReactiveCommand<Unit, Unit> CancelCommand { get; set; }

        public ModifyViewModel(IAccountService accountService, IProductService productService)
        {
            _productService = productService;
            _accountService = accountService;

            AddToCartCommand = ReactiveCommand.CreateFromTask<ProductItem, Unit>(AddToCartTask);
            SearchCommand = ReactiveCommand.CreateFromTask<string, Unit>(SearchTask);
            LoadOrderCommand = ReactiveCommand.CreateFromTask(LoadOrderTask);
            SaveChangeCommand = ReactiveCommand.CreateFromTask(SaveOrderTask);
            CancelCommand = ReactiveCommand.CreateFromTask(CancelOrderTask);
            // Minus and plus share ChangeQty and differ only in the sign of the step.
            ChangeQtyMinusCommand = ReactiveCommand.CreateFromTask<OrderItemObject, Unit>((Item,ct) => ChangeQty(Item, -1, ct));
            ChangeQtyPlusCommand = ReactiveCommand.CreateFromTask<OrderItemObject, Unit>((Item, ct) => ChangeQty(Item, 1, ct));
            UpdateItemCartCommand = ReactiveCommand.CreateFromTask<OrderItemObject, Unit>(UpdateItemToCartTask);
            UpdateNotReplaceItemInCartCommand = ReactiveCommand.CreateFromTask<OrderItemObject, Unit>(CheckNotReplace);
            UpdateHasCommentItemToCartCommand = ReactiveCommand.CreateFromTask<OrderItemObject, Unit>(HasComent);
            RemoveFromCartCommand = ReactiveCommand.CreateFromTask<OrderItemObject, Unit>(RemoveFromCarTask);


            ProductCollection = new InfiniteScrollCollection<ProductItem>
            {
                OnLoadMore = () => LoadMore(),
                OnCanLoadMore = () => CanLoadMore()
            };

            // Searches at most once per second of typing pause, skips repeated terms, and ignores
            // blank or short input, so "ab" does nothing while "abc" runs SearchCommand on the
            // synchronization context captured here.
            this.WhenAnyValue(a => a.SearchTerm)
               .Throttle(TimeSpan.FromSeconds(1))
               .DistinctUntilChanged()
               .ObserveOn(SynchronizationContext.Current)
               .Where(x => !string.IsNullOrWhiteSpace(x))
               .Where(a => a.Length > 2)
               .InvokeCommand(SearchCommand);


            // Copies a chosen time slot into the order, skipping nulls and repeats of the same
            // slot.
            Kart.CheckoutTimeSlot
              .Where(a => a != null)
              .DistinctUntilChanged()
              .Subscribe(RefreshTimeSlot);

        }

        /// <summary>
        /// Writes the slot's date and range in upper case plus its location slot id into Order,
        /// then clears the slot in Kart; any exception, including Order not being loaded yet, is
        /// swallowed.
        /// </summary>
        void RefreshTimeSlot(TimeSlot ts)
        {
            try
            {
                Order.TimeslotDate = ts.DateSlot.ToUpper();
                Order.Timeslot = ts.TimeslotRange.ToUpper();
                Order.LocationSlotId = ts.LocationslotId;
                Kart.ClearTimeSlot();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Starts an empty action on the main thread scheduler and pipes its completion into
        /// LoadOrderCommand, so the order load is triggered from the main thread.
        /// </summary>
        public override void LoadOnce()
        {
            Observable.Start(() => { }, RxApp.MainThreadScheduler).InvokeCommand(this, vm => vm.LoadOrderCommand);
        }

        /// <summary>
        /// Sends the item's current quantity, comment and not-replace flag ("1" or "0") as an
        /// "update" action; ChangeQty is reset only after the server call succeeds, otherwise an
        /// error toast is shown and the flag stays set.
        /// </summary>
        public async Task<Unit> UpdateItemToCartTask(OrderItemObject Item, CancellationToken ct)
        {
            try
            {
                ShowLoading = false;
                var request = new OrderItemRequest
                {
                    ItemId = Item.ItemId,
                    Productid = Item.ProductId,
                    Quantity = Item.Quantity.ToString(),
                    Comment = Item.Comment,
                    NotReplace = Item.notReplace ? "1" : "0",
                    Action = "update"
                };
                await DoRun(() => _accountService.OrderItemModify(_orderAction.OrderId, Order.TmpKey, request, ct));
                Item.ChangeQty = false;
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }

            return Unit.Default;
        }

        /// <summary>
        /// Changes quantity locally only, without a server call; UpdateItemCartCommand is what
        /// sends the new value.
        /// </summary>
        public async Task<Unit> ChangeQty(OrderItemObject Item, int action, CancellationToken ct)
        {
            // Products of type 1 step by whole units, others by 0.5.
            decimal amount = Item.ProductTypeId.Equals(1) ? 1 : 0.5m;
            var newValue = Item.Quantity + (action * amount);
            // A step below the item's minimum is ignored, e.g. quantity 1 with minimum 1 stepping
            // down gives 0, which is rejected and leaves the item untouched.
            if (newValue < Item.Minimum)
            {
                return Unit.Default;
            }
            // ChangeQty marks the item as having an unsent quantity. Example: type 2, quantity
            // 2.5, price 4, minus gives 2.0, display "2.00" and total 8.0.
            Item.ChangeQty = true;
            Item.Quantity = newValue;
            Item.InCartDisplay = Item.ProductTypeId.Equals(1) ? newValue.ToString("#,##0") : newValue.ToString("#,##0.00");
            Item.QuantityAndPrice = newValue * Item.Price;
            return Unit.Default;
        }

        /// <summary>
        /// The flag is toggled locally before the request is built, so the request carries the new
        /// value; a failing request is ignored and the local toggle is kept.
        /// </summary>
        public async Task<Unit> CheckNotReplace(OrderItemObject Item, CancellationToken ct)
        {
            Item.notReplace = !Item.notReplace;
            ShowLoading = false;
            try
            {
                var request = new OrderItemRequest
                {
                    ItemId = Item.ItemId,
                    Productid = Item.ProductId,
                    Quantity = Item.Quantity.ToString(),
                    Comment = Item.Comment,
                    NotReplace = Item.notReplace ? "1" : "0",
                    Action = "update"
                };

                await DoRun(() => _accountService.OrderItemModify(_orderAction.OrderId, Order.TmpKey, request, ct));

            }
            catch
            {

            }
            return Unit.Default;

        }

        /// <summary>
        /// Shows a comment prompt and returns at once; the server update runs later in the prompt's
        /// callback.
        /// </summary>
        public async Task<Unit> HasComent(OrderItemObject Item, CancellationToken ct)
        {
            var config = new PromptConfig
            {
                Title = "",
                Message = "Agrega tu comentario aqui...",
                OkText = "Guardar",
                CancelText = "Borrar",
                Text = Item.Comment,
                MaxLength = 200,
                OnTextChanged = args =>
                {
                    // OK is enabled only for non-blank text, so an accepted comment is never
                    // empty.
                    args.IsValid = !string.IsNullOrWhiteSpace(args.Value);
                },
                OnAction = async result =>
                {

                    // OK stores the entered comment; the cancel button ("Borrar") clears the
                    // comment and the hasComment flag.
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
                        var request = new OrderItemRequest
                        {
                            ItemId = Item.ItemId,
                            Productid = Item.ProductId,
                            Quantity = Item.Quantity.ToString(),
                            Comment = Item.Comment,
                            NotReplace = Item.notReplace ? "1" : "0",
                            Action = "update"
                        };

                        // CancellationToken.None is used because this callback runs after the
                        // command has already finished, so its token no longer applies.
                        await DoRun(() => _accountService.OrderItemModify(_orderAction.OrderId, Order.TmpKey, request, CancellationToken.None));
                    }
                    catch
                    {

                    }
                }
            };
            Dialog.Prompt(config);
            return Unit.Default;

        }

        /// <summary>
        /// Deletes an item on the server first and changes the local order only if that succeeds.
        /// </summary>
        async Task<Unit> RemoveFromCarTask(OrderItemObject Item, CancellationToken ct)
        {
            try
            {
                ShowLoading = true;
                var request = new OrderItemRequest
                {
                    ItemId = Item.ItemId,
                    Productid = Item.ProductId,
                    Action = "delete"
                };
                await DoRun(() => _accountService.OrderItemModify(_orderAction.OrderId, Order.TmpKey, request, ct));
                // The removed item is recorded in ToRemove, and Items is rebuilt without every
                // entry with that ItemId, which replaces the collection instance instead of
                // editing it in place.
                Order.ToRemove.Add(Item);

                Order.Items = new CustomObservableCollection<OrderItemObject>(Order.Items.Where(x => x.ItemId != Item.ItemId));
                Dialog.ShowToast($"{Item.Name.Trim()} fue eliminado de su pedido!");
            }
            catch (Exception)
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
            finally
            {

                // The loading flag is cleared whether the delete succeeded or failed.
                ShowLoading = false;
            }

            return Unit.Default;
        }



        protected override void OnNavigatedTo(Parameters parameters)
        {
            // Reads the "OrderAction" entry from the view model's Parameters.
            _orderAction = ParametersHelper.Get<OrderAction>(Parameters, "OrderAction");
         
        }

        /// <summary>
        /// Fetches the order by id and wraps it in an OrderObject that carries the item commands.
        /// </summary>
        async Task LoadOrderTask(CancellationToken ct)
        {
            try
            {
                await DoRun(async () =>
                {
                    var order = await _accountService.GetMyOrder(_orderAction.OrderId, ct);
                    // No order found: the bus message is sent and Order keeps its previous value.
                    if (order == null)
                    {
                        SendToBus(this, new SuccessfullMessage());
                        return;
                    }
                    Order = new OrderObject(order,
                        RemoveFromCartCommand,
                        UpdateItemCartCommand,
                        ChangeQtyMinusCommand,
                        ChangeQtyPlusCommand,
                        UpdateNotReplaceItemInCartCommand,
                        UpdateHasCommentItemToCartCommand);

                });
            }
            catch (Exception e)
            {
                Console.WriteLine($"[MyOrdersViewModel.LoadMyOrdersTask()] App Crashed: {e}");
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        /// <summary>
        /// Sends the order id, pickup id, location slot id and TmpKey, each passed through
        /// Encoded(), to OrderModify.
        /// </summary>
        async Task SaveOrderTask(CancellationToken ct)
        {
            try
            {
                ShowLoading = true;
                var rquest = new OrderModifyRequest
                {
                    OrderId = _orderAction.OrderId.Encoded(),
                    pickupId = (Order.pickupId).Encoded(),
                    locationslotId = (Order.LocationSlotId).Encoded(),
                    TmpKey = Order.TmpKey.Encoded()
                };
                var task = _accountService.OrderModify(_orderAction.OrderId, rquest, ct);
                var response = await DoRun(() => task);

                // A server-side error shows the response message; either way the bus message below
                // is sent.
                if (response.Error)
                {
                    Dialog.ShowAlert("", response.Message);
                }
                else
                {
                    Dialog.ShowAlert("", $"Pedido {Order.OrderNumber} fue modificado, recibira una nueva confirmacion de pedido");
                }

                SendToBus(this, new SuccessfullMessage());

            }
            catch (Exception e)
            {
                Console.WriteLine($"[MyOrdersViewModel.LoadMyOrdersTask()] App Crashed: {e}");
                Dialog.ShowToast(AppResources.error_msj);

                // The bus message is also sent after an exception, so every save attempt ends with
                // SuccessfullMessage.
                SendToBus(this, new SuccessfullMessage());
            }
        }
        /// <summary>
        /// Asks for confirmation and returns; the cancel request runs only in the dialog's
        /// callback.
        /// </summary>
        async Task CancelOrderTask(CancellationToken ct)
        {
            try
            {
                ShowLoading = true;

                var config = new ConfirmConfig
                {
                    CancelText = "No",
                    OkText = "Si, deseo cancelar",
                    Title = "¿Estás seguro de cancelar tu pedido?",
                    Message = "¡No podrás revertir esto, y su pago sera reversado en un lapso de 24 a 72 horas.",
                    OnAction = async result =>
                    {
                        try
                        {
                            // Declining does nothing; confirming sends the encoded order id with
                            // CancellationToken.None, since the command has already completed by
                            // then.
                            if (result)
                            {
                                var rquest = new OrderCancelRequest
                                {
                                    OrderId = _orderAction.OrderId.Encoded()
                                };
                                var task = _accountService.OrderCancel(rquest, CancellationToken.None);
                                await DoRun(() => task);
                                // Sent only after a confirmed cancel succeeds; a failure shows a
                                // toast instead.
                                SendToBus(this, new SuccessfullMessage());
                            }
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine($"[MyOrdersViewModel.LoadMyOrdersTask()] App Crashed: {e}");
                            Dialog.ShowToast(AppResources.error_msj);
                        }
                    }
                };
                Dialog.Confirm(config);

            }
            catch (Exception e)
            {
                Console.WriteLine($"[MyOrdersViewModel.LoadMyOrdersTask()] App Crashed: {e}");
                Dialog.ShowToast(AppResources.error_msj);

                SendToBus(this, new SuccessfullMessage());
            }

        }


        /// <summary>
        /// Starts a fresh search from page 0 using the current SearchTerm, replacing any earlier
        /// results.
        /// </summary>
        async Task<Unit> SearchTask(string search, CancellationToken ct)
        {
            try
            {
                if (!ProductCollection.Count.Equals(0)) ProductCollection.Clear();

                Page = 0;
                var task = _productService.SearchProducts(SearchTerm, Page, null, null, ct);
                var products = await DoRun(() => task);

                // Safe() lets a null product list give an empty result, and each product gets
                // AddToCartCommand for its add button.
                var newItems = products.Products.Safe()
                .Select(a => new ProductItem(a, AddToCartCommand)).ToList();


                ProductCollection.AddRange(newItems);
                RecordsFound = !products.Products.IsNullOrEmpty();

            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }

            return Unit.Default;
        }

        /// <summary>
        /// Adds the product on the server, then inserts it at the top of the local item list.
        /// </summary>
        public async Task<Unit> AddToCartTask(ProductItem Item, CancellationToken ct)
        {
            try
            {
                var request = new OrderItemRequest
                {
                    Productid = Item.ProductId,
                    Action = "add"
                };
                await DoRun(() => _accountService.OrderItemModify(_orderAction.OrderId, Order.TmpKey, request, ct));
              

                Order.Items.Insert(0, new OrderItemObject(Item, RemoveFromCartCommand,
                        UpdateItemCartCommand,
                        ChangeQtyMinusCommand,
                        ChangeQtyPlusCommand,
                        UpdateNotReplaceItemInCartCommand,
                        UpdateHasCommentItemToCartCommand));

                // Resetting to "" does not trigger a new search, because the SearchTerm pipeline
                // drops blank terms.
                SearchTerm = "";
                RecordsFound = false;
                ProductCollection.Clear();
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }

            return Unit.Default;
        }

        /// <summary>
        /// Fetches the page after the ones already loaded. With 30 results NextPage is 1, so page 1
        /// is requested; a null response or an error gives an empty sequence.
        /// </summary>
        protected async Task<IEnumerable<ProductItem>> LoadMore()
        {
            try
            {
                Page = NextPage;

                ShowLoading = true;

                var products = await DoRun(() => _productService.SearchProducts(SearchTerm, Page));
                if (products == null)
                {
                    return Enumerable.Empty<ProductItem>();
                }

                return products.Products.Safe()
               .Select(a => new ProductItem(a, AddToCartCommand))
               .ToList();


            }
            catch (Exception)
            {
                Dialog.ShowToast(AppResources.error_msj);

                return Enumerable.Empty<ProductItem>();
            }

        }

        /// <summary>
        /// Paging stops when there are no results, at 1000 results, or when the last page came back
        /// short. Example: 30 results, page 1 loads 12, so 42 / 30 = 1 equals Page and nothing more
        /// loads.
        /// </summary>
        protected bool CanLoadMore() => ProductCollection.Count > 0 && ProductCollection.Count < _maxItemsLoad && Page != NextPage;

    }

}
