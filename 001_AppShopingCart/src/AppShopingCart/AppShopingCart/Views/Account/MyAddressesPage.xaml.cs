/*
 * Shows the user's addresses through a view model obtained from the Splat service locator, then
 * opens an address page to edit the address the view model reports as selected, or an empty one
 * when the add button is clicked. The constructor binds the page to the view model, calls its
 * NavigateTo, and subscribes to its selection stream. OnAppearing passes straight through to the
 * view model's own OnAppearing.
 */
using Splat;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Models.Order;
using AppShopingCart.Core.ViewModels.Order;
using AppShopingCart.Core.ViewModels.Account;
using AppShopingCart.Models;
using AppShopingCart.Resources;
using System;
using System.Reactive.Linq;
using AppShopingCart.Views.Order;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static System.ObservableExtensions;
using System.Reactive.Disposables;

namespace AppShopingCart.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAddressesPage : ContentPage
    {
        public IObservable<Core.Models.Account.Address> AddressSelectedObservable { get; set; }

        public MyAddressesViewModel ViewModel { get; set; }

        public MyAddressesPage()
        {
            InitializeComponent();
            ViewModel = Splat.Locator.Current.GetService<MyAddressesViewModel>();
            this.BindingContext = ViewModel;
            ViewModel.NavigateTo();

            AddressSelectedObservable = ViewModel.AddrSelected;
            // Each value that AddrSelected emits pushes one new AddressPage for that address.
            AddressSelectedObservable.Subscribe(c => {
                EditAddressSelected(c);
            });
        }

        void EditAddressSelected(Core.Models.Account.Address address)
        {
            Navigation.PushAsync(new AppShopingCart.Account.AddressPage(address));
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await ViewModel?.OnAppearing();
        }

        private void btn_add_address_Clicked(object sender, EventArgs e)
        {
            // Unlike the edit path, AddressPage gets no address here.
            Navigation.PushAsync(new AppShopingCart.Account.AddressPage());
        }

    }
}
