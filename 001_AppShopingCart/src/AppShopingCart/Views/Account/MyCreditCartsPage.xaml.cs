/*
 * Resolves the card list view model from the Splat locator, makes it the page's binding context,
 * calls NavigateTo at construction and LoadOnce on each appearance.
 */
using AppShopingCart.Controls;
using AppShopingCart.Host;
using AppShopingCart.Shop;
using Splat;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyCreditCartsPage : ContentPage
    {
        public MyCreditCartsViewModel ViewModel { get; set; }

        public MyCreditCartsPage()
        {
            InitializeComponent();
            ViewModel = Locator.Current.GetService<MyCreditCartsViewModel>();
            // Bindings in the XAML resolve against the view model once it is set here.
            BindingContext = ViewModel;
            ViewModel.NavigateTo();
        }

        private void EditCCSelected(CreditCardItemObject creditCard)
        {
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // The null check covers a null locator result or a ViewModel cleared through the
            // public setter.
            ViewModel?.LoadOnce();
        }

    }
}
