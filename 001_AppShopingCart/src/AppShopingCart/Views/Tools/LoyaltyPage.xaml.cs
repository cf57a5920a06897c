/*
 * A modal page that takes its view model from LocatorService, binds to it and relays lifecycle
 * calls to it, then closes itself when the close control is clicked.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using ZXing.Common;
using ZXing.Net.Mobile.Forms;

namespace AppShopingCart.Tools
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoyaltyPage : ContentPage
    {
        public LoyaltyViewModel ViewModel { get; private set; }

        public LoyaltyPage()
        {
            ViewModel = LocatorService.GetViewModel<LoyaltyViewModel>();
            InitializeComponent();
            this.BindingContext = ViewModel;
            // Runs once per page instance, while OnAppearing below runs each time the page is
            // shown.
            ViewModel.NavigateTo();
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();
            await ViewModel.OnAppearing();
        }

        private void CloseClicked(object sender, EventArgs e)
        {
            // Pops with animation.
            this.Navigation.PopModalAsync(true);
        }
    }
}
