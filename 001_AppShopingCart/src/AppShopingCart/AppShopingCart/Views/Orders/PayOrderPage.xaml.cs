/*
 * Shows the payment screen for one order and sends the user on once it is paid. The constructor
 * gets the view model, binds it, and passes it the order key and back-button flag. While the page
 * is visible it listens for the view model's OrderPaidSuccessfully message and then opens a
 * confirmation page modally, carrying the transaction code.
 */
using System;
using AppShopingCart.Messages;
using AppShopingCart.Shop;
using AppShopingCart.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Views.Orders
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PayOrderPage : ContentPage, IPage
    {
        public PayOrderViewModel ViewModel { get; private set; }

        public PayOrderPage(string orderKey, bool hasBackButton = false)
        {
            ViewModel = LocatorService.GetViewModel<PayOrderViewModel>();
            InitializeComponent();

            BindingContext = ViewModel;

            var parameters = ParametersHelper
                .Builder()
                .AddParameter("OrderKeyParam", orderKey)
                .AddParameter("HasBackButtonParamKey", hasBackButton);

            ViewModel.NavigateTo(parameters);

            if (hasBackButton)
            {
                // With a back button, the first toolbar item from the XAML is removed.
                ToolbarItems.RemoveAt(0);
            }
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await ViewModel.OnAppearing();

            // Subscribing on appearance and unsubscribing on disappearance keeps a single
            // registration, so the handler runs only while this page is shown.
            this.Subscribe<PayOrderViewModel, OrderPaidSuccessfully>("OrderPaidSuccessfully", OnPaymentSuccessfull);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            this.Unsubscribe<PayOrderViewModel, OrderPaidSuccessfully>("OrderPaidSuccessfully");
        }

        void DismissPage()
        {
            Navigation.PopModalAsync();
        }

        void OnPaymentSuccessfull(PayOrderViewModel arg1, OrderPaidSuccessfully arg2)
        {
            // Reads the flag back from the view model. Without a back button, the current modal is
            // popped before the confirmation is pushed; neither navigation call is awaited.
            if(!ViewModel.HasBackButton)
            {
                DismissPage();
            }

            Navigation.PushModalAsync(new NavigationPage(new OrderConfirmationPage(arg2.TransactionCode)));
        }

        void ToolbarItem_Clicked(object sender, EventArgs e)
        {
            Navigation.PopModalAsync();
        }

        void TimeSlot_Clicked(object sender, EventArgs e)
        {
            // The time-slot picker is filtered by the current order's shipping rate and location.
            var p = Parameters.InitWitValue("ShippingRateId", ViewModel.Order.ShippingRatesId);
            p.AddParameter("LocationId", ViewModel.Order.LocationId);

            Navigation.PushAsync(new SelectTimeSlotPage(p));
        }
    }
}
