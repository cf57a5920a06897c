/*
 * Shows the shopping cart by getting its view model from the Splat locator, binding to it, and
 * sending page appearance and button clicks to that view model or to navigation.
 */
using AppShopingCart.Resources.Strings;
using AppShopingCart.Shop.Resources.Icons;
using AppShopingCart.Tools.Map;
using Splat;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Shop
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartPage : ContentPage
    {
        public CartViewModel ViewModel { get; set; }

        public CartPage()
        {
            ViewModel = Locator.Current.GetService<CartViewModel>();

            InitializeComponent(); 
            
            BindingContext = ViewModel;
            // Runs once per page instance, after the binding context is set.
            ViewModel.NavigateTo();
        }

        protected override async void OnAppearing()
        {
            await ViewModel.OnAppearing();
        }

        private void PaymentButtonClicked(object sender, EventArgs e)
        {
            // Checkout opens only when the view model allows it; otherwise the click does nothing.
            if(ViewModel.CanGoForwardToPay())
                Navigation.PushAsync(new CheckoutPage());
        }

        private void ToolbarItem_Clicked(object sender, EventArgs e)
        {
            // Closes this page by popping the modal stack.
            Navigation.PopModalAsync();
        }

        private void NotificationClicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new KartNavigationPage(new Tools.NotificationsPage(), true));
        }
    }
}
