/*
 * Shows the cash checkout screen: it takes its view model from the Splat locator, binds to it and
 * hands it the navigation parameters. While the page is visible it listens for an order-paid
 * message from that view model, then shows a confirmation page modally and sends the app back to
 * its root. Taps either open the card-selection page with the current card id or pop back.
 */
using AppShopingCart.Messages;
using AppShopingCart.Shop;
using AppShopingCart.Utils;
using AppShopingCart.Views.Orders;
using Splat;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Views.Cash
{
    //[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CashCheckoutPage : ContentPage, IPage
    {
        public CashCheckoutViewModel ViewModel { get; private set; }

        public CashCheckoutPage(Parameters parameters)
        {
            ViewModel = Locator.Current.GetService<CashCheckoutViewModel>();

            InitializeComponent();
            // Set after InitializeComponent so the XAML bindings resolve against the located view
            // model.
            BindingContext = ViewModel;

            ViewModel?.NavigateTo(parameters);
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            await ViewModel?.OnAppearing();

            // Paired with the unsubscribe in OnDisappearing, so showing the page again does not
            // add a second handler.
            this.Subscribe<CashCheckoutViewModel, OrderPaidSuccessfully>(nameof(OrderPaidSuccessfully), OnPaymentSuccessfull);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Once the page is hidden, a payment message no longer triggers navigation from it.
            this.Unsubscribe<CashCheckoutViewModel, OrderPaidSuccessfully>(nameof(OrderPaidSuccessfully));
        }

        private async void OnPaymentSuccessfull(CashCheckoutViewModel arg1, OrderPaidSuccessfully arg2)
        {
            // The message's TransactionCode is shown on the confirmation page.
            await Navigation.PushModalAsync(new NavigationPage(new OrderConfirmationPage(arg2.TransactionCode)));
            (Application.Current as App)?.GoToRoot();
        }

        private async void GoBackCommandClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        private void ChangePaymentFormTapped(object sender, EventArgs e)
        {
            // Passes the selected card id under the "ccId" key to the selection page.
            var parameters = Parameters.InitWitValue("ccId", ViewModel.SelectedCreditCardId);
            Navigation.PushAsync(new SelectCardPage(parameters));
        }
    }
}
