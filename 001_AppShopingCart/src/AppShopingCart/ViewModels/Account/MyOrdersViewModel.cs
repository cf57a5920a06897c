/*
 * Loads the signed-in user's order history into a bindable list and gives each order its own
 * commands. Tracking, variation, modify and pay actions do not navigate here. Each becomes an
 * OrderAction carrying the account token and hash, and is pushed through OrderSelected for
 * whatever subscribes. Add-to-cart asks for confirmation, then copies the order into the cart,
 * refreshes the kart amount and opens the kart page. OnAppearing invokes LoadMyOrdersCommand, so
 * the list reloads each time the page appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Order;
using AppShopingCart.Core.Services;
using AppShopingCart.Extensions;
using AppShopingCart.Home;
using AppShopingCart.Resources;
using AppShopingCart.Utils;
using Genesis.Logging;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using static AppShopingCart.App;

namespace AppShopingCart
{
    public class MyOrdersViewModel : BaseViewModel
    {
        #region Constructors etc

        readonly IAccountService _acountService;
        readonly ICartService _cartService;
        readonly IKart _kart;

        /// <summary>
        /// Only AccionTask calls OnNext on this subject; OrderSelected exposes it through
        /// AsObservable, so outside code can listen but cannot emit.
        /// </summary>
        readonly Subject<OrderAction> _OrderSelectedSubject;

        public CustomObservableCollection<OrderSummaryItem> MyOrders { get; set; }

        /// <summary>
        /// Starts at -1 in the constructor and stays there until a load completes, so -1 means "not
        /// loaded" while 0 means an empty history.
        /// </summary>
        [Reactive] public int TotalReccord { get; set; }
        [Reactive] public bool IsAuthenticated { get; private set; }
        [Reactive] public decimal CurrentBalance { get; set; }

        #endregion


        public ReactiveCommand<Unit, Unit> LoadMyOrdersCommand { get; set; }
        public ReactiveCommand<Unit, Unit> RefreshCommand { get; }

        public ICommand AddToCartCommand { get; set; }
        public ICommand ViewDeliveryCommand { get; set; }

        public ICommand ViewVariationCommand { get; set; }
        public ICommand ViewModifyCommand { get; set; }

        public ICommand ViewPayOrderCommand { get; set; }

        #region Observables

        public IObservable<OrderAction> OrderSelected
        {
            get { return _OrderSelectedSubject.AsObservable(); }
        }

        public MyOrdersViewModel(IAccountService accountService, ICartService cartService, IKart kart)
        {
            _acountService = accountService;
            _cartService = cartService;
            _kart = kart;
            _OrderSelectedSubject = new Subject<OrderAction>();
            MyOrders = new CustomObservableCollection<OrderSummaryItem>();
            TotalReccord = -1;
            // Both commands run the same LoadMyOrdersTask, and ReactiveCommand supplies the
            // cancellation token.
            LoadMyOrdersCommand = ReactiveCommand.CreateFromTask(LoadMyOrdersTask);
            RefreshCommand = ReactiveCommand.CreateFromTask(LoadMyOrdersTask);
            // The item commands are created before any load because LoadMyOrdersTask hands them to
            // every OrderSummaryItem it builds.
            AddToCartCommand = new Xamarin.Forms.Command<OrderSummaryItem>(oi => AddToCarTask(oi, CancellationToken.None));
            ViewDeliveryCommand = new Xamarin.Forms.Command<OrderSummaryItem>(oi => AccionTask(oi, "TrackingPage", CancellationToken.None));
            ViewVariationCommand = new Xamarin.Forms.Command<OrderSummaryItem>(oi => AccionTask(oi, "VariationPage", CancellationToken.None));
            ViewModifyCommand = new Xamarin.Forms.Command<OrderSummaryItem>(oi => AccionTask(oi, "ModifyPage", CancellationToken.None));
            ViewPayOrderCommand = new Xamarin.Forms.Command<OrderSummaryItem>(oi => AccionTask(oi, "PayOrderPage", CancellationToken.None));
            // If Session.IsAuthenticated is null, no subscription is made and IsAuthenticated
            // stays false.
            Session.IsAuthenticated?.Subscribe(a => IsAuthenticated = a);
        }

        #endregion

        private void AccionTask(OrderSummaryItem oi, string page, CancellationToken ct)
        {
            // The cast to the concrete AccountService gives access to Token and GetHash; any other
            // IAccountService implementation makes it throw InvalidCastException.
            var accountService = (AccountService)_acountService;

            var action = new OrderAction
            {
                page = page,
                OrderId = oi.OrderId,
                OrderNumber = oi.Number,
                Imei = accountService.Token,
                Hash = accountService.GetHash(true)
            };

            // Subscribers receive the action synchronously; the page to open is only carried in
            // the page field.
            _OrderSelectedSubject.OnNext(action);
        }

        private void AddToCarTask(OrderSummaryItem oi, CancellationToken ct)
        {

            // Acr.UserDialogs calls OnAction with true only when the user taps the OkText button.
            var config = new Acr.UserDialogs.ConfirmConfig
            {
                CancelText = "Cancelar",
                OkText = "Agregar",
                Title = "Confirmación",
                Message = "¿Deseas agregar los artículos de la orden " + oi.Number +" a tu carrito ?",
                OnAction = async (bool result) =>
                {
                    if (result)
                    {
                        await OnAddToCarConfirmedTask(oi.OrderId,ct);
                    }
                }
            };

            Dialog.Confirm(config);
        }

        private async Task OnAddToCarConfirmedTask(string OrderId, CancellationToken ct)
        {
            try
            {
                // AddOrderToCart returns the cart's new amount, which is passed straight to the
                // kart so its total matches the server.
                var curAmount = await this.DoRun(() => _cartService.AddOrderToCart(OrderId, ct));
                await this._kart.RefreshCartAmount(curAmount);

                // The kart page is shown only when the running application is this App type.
                if (Xamarin.Forms.Application.Current is App app)
                {
                    app.ShowKartPage();
                }
            }
            catch (Exception)
            {
                // A failure in adding, refreshing or showing the page produces the same generic
                // toast.
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        private async Task LoadMyOrdersTask(CancellationToken ct)
        {
            try
            {
                // The list is cleared before the request, so it stays empty if loading fails.
                MyOrders.Clear();

                await DoRun(async () =>
                {
                    var response = await _acountService.GetMyOrderHistory(ct);
                    // A null response yields an empty list; for example, a response with 3 orders
                    // maps to 3 items and sets TotalReccord to 3.
                    var orders = (response?.Orders.Safe().Select(order => order.ToOrderSummaryItem(this.AddToCartCommand, ViewDeliveryCommand, ViewModifyCommand, ViewVariationCommand, ViewPayOrderCommand)).ToList()) ?? new List<OrderSummaryItem>(0);

                    TotalReccord = orders.Count;
                    // With a null response the balance becomes 0.
                    CurrentBalance = response?.Amount ?? 0;
                    MyOrders.Reset(orders);
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[MyOrdersViewModel.LoadMyOrdersTask()] App Crashed: {ex}");
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        public override async Task OnAppearing()
        {
            // The empty action runs on the main-thread scheduler, and its completion value
            // triggers LoadMyOrdersCommand from the UI thread.
            Observable.Start(() =>
                      {

                      }, RxApp.MainThreadScheduler).InvokeCommand(LoadMyOrdersCommand);
        }


    }
}
