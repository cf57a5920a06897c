/*
 * Loads the order confirmations for a transaction and lets the user choose one to pay.
 * OnNavigatedTo stores the transaction code, and LoadOnceAsync reads it to fetch confirmations
 * through the cart service. Each confirmation is wrapped with the shared pay command, and that
 * command emits an OrderAction to subscribers of OrderSelected.
 */
using AppShopingCart.Core.Services;
using AppShopingCart.Utils;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using AppShopingCart.Core.Models.Order;

namespace AppShopingCart.Views.Orders
{
    public class OrderConfirmationViewModel: BaseViewModel
    {
        readonly ICartService _cartService;
        /// <summary>
        /// Kept private. Callers get only the AsObservable view, so they can subscribe but cannot
        /// push actions.
        /// </summary>
        readonly Subject<OrderAction> _OrderSelectedSubject;
        public string TransactionCode { get; private set; }

        public ICommand ViewPayOrderCommand { get; set; }
        public CustomObservableCollection<ConfirmationOrder> Orders { get; private set; }
       

        public IObservable<OrderAction> OrderSelected => _OrderSelectedSubject.AsObservable();

        public OrderConfirmationViewModel(ICartService cartService)
        {
            _cartService = cartService;
            _OrderSelectedSubject = new Subject<OrderAction>();
            Orders = new CustomObservableCollection<ConfirmationOrder>();
            ViewPayOrderCommand = new Xamarin.Forms.Command<string>(PayOrder);
        }
        
        private void AccionTask(string OrderId, string page, CancellationToken ct)
        {
            _OrderSelectedSubject.OnNext(new OrderAction
            {
                page= page,
                OrderId = OrderId
            });
        }
        protected override void OnNavigatedTo(Parameters parameters)
        {
            // Defaults to null when the parameter is absent. It also stays null if loading runs
            // before navigation.
            this.TransactionCode = parameters.Get<string>("TransactionCode", null);
        }


        public async override Task LoadOnceAsync()
        {
            var response = await
                this.DoRun(() => this._cartService.GetOrderConfirmation(TransactionCode, CancellationToken.None));

            // Cleared before the error check, so an error or an empty result leaves the list
            // empty.
            Orders.Clear();
            if (!response.Error && response.Orders.Length > 0)
            {
                var orders = response.Orders.Select(x =>
                {
                   
                    // Every order gets the same command instance.
                    return new ConfirmationOrder(x,ViewPayOrderCommand);
                });
                Orders.AddRange(orders);
            }

        }


        void PayOrder(string x)
        {
            // The order id from the command becomes the action's OrderId, paired with the page
            // name PayOrderPage.
            AccionTask(x, "PayOrderPage", CancellationToken.None);
        }
    }
}
