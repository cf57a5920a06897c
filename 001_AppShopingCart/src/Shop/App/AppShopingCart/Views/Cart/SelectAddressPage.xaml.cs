/*
 * Gets its view model from a service locator, binds it as the page's data and passes appearance
 * events on to it. The page pops itself whenever the view model's ShippingRateSelected stream
 * emits, and two buttons push pages for adding an address or a contact.
 */
using System;
using AppShopingCart.Account;
using AppShopingCart.Behaviors;
using AppShopingCart.Core.Models.Setting;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Shop
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectAddressPage : ContentPage
    {
        public SelectAddressViewModel ViewModel { get; private set; }

        public SelectAddressPage()
        {
            ViewModel = LocatorService.GetViewModel<SelectAddressViewModel>();
            InitializeComponent();
            BindingContext = ViewModel;
            // Each emitted value closes the page, and the value itself is ignored.
            ViewModel.ShippingRateSelected.Subscribe((p) =>
            {
                DismissPage();
            });
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await ViewModel.OnAppearing();
        }

        void btn_add_address_Clicked(object sender, System.EventArgs e)
        {
            Navigation.PushAsync(new AddressPage());
        }

        void btn_add_contact_Clicked(object sender, System.EventArgs e)
        {
            Navigation.PushAsync(new ContactPage());
        }

        void DismissPage()
        {
            // The true argument animates the pop.
            Navigation.PopAsync(true);
        }
    }
}
