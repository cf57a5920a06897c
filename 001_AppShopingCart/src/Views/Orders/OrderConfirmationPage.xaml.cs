/*
 * Shows an order confirmation as a modal page. The constructor resolves and binds a view model,
 * hands it the transaction code, then subscribes to its order-selected stream. Each emitted order
 * action closes this modal and opens a payment page for that order's id. Both buttons only close
 * the modal.
 */
using System;
using System.Reactive.Linq;
using AppShopingCart.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Views.Orders
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderConfirmationPage : ContentPage
    {
        public IObservable<AppShopingCart.Core.Models.Order.OrderAction> OrderSelectedObservable { get; set; }

        public OrderConfirmationViewModel ViewModel { get; private set; }

        public OrderConfirmationPage(string transactionCode)
        {
            ViewModel = LocatorService.GetViewModel<OrderConfirmationViewModel>();

            InitializeComponent();

            BindingContext = ViewModel;

            // The transaction code reaches the view model only through this named parameter.
            var param = ParametersHelper.Builder()
                                        .AddParameter("TransactionCode", transactionCode);
            ViewModel.NavigateTo(param);

            OrderSelectedObservable = ViewModel.OrderSelected;

            OrderSelectedObservable.Subscribe(c => {
                this.PaymentAgain(c.OrderId);

            });
        }

        /// <summary>
        /// Pops this modal first, then pushes the payment page inside its own navigation page as a
        /// new modal.
        /// </summary>
        void PaymentAgain(string orderId)
        {
            DismissPage();
            Navigation.PushModalAsync(
                new NavigationPage(new PayOrderPage(orderId, false)) 
            );
        }

        /// <summary>
        /// The view model's appearing work runs after the base lifecycle call.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            await ViewModel.OnAppearing();
        }

        void ToolbarItem_Clicked(object sender, EventArgs e)
        {
            DismissPage();
        }

        void Continue_Button_Clicked(object sender, EventArgs e)
        {
            DismissPage();
        }

        void DismissPage()
        {
            Navigation.PopModalAsync();
        }
    }
}
