/*
 * Drives a Xamarin.Forms page for choosing delivery: it takes its view model from the locator,
 * binds to it, and forwards page appearance to it. When the view model signals a chosen shipping
 * rate, the page closes its modal.
 */
using AppShopingCart.Account;
using AppShopingCart.Core.Models.Setting;
using System;
using System.Reactive.Linq;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Views.Stores
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliverySelectorPage : ContentPage
    {
        public DeliverySelectorViewModel ViewModel { get; set; }
        public DeliverySelectorPage()
        {
            ViewModel = LocatorService.GetViewModel<DeliverySelectorViewModel>();
            // Binding is set before InitializeComponent, so XAML bindings resolve against this
            // view model.
            BindingContext = ViewModel;
            InitializeComponent();
            ViewModel.NavigateTo();
            // Every emitted rate closes the modal page, and the rate value itself is ignored.
            ViewModel.ShippingRateSelected.SubscribeOn(SynchronizationContext.Current)
                .Subscribe((ShippingRateCurrent ship) =>
                { DismissPage(); });
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();
            await ViewModel.OnAppearing();
        }

        public void AddAddressBtn_Clicked(object s, EventArgs e)
        {
            // Push is not awaited.
            Navigation.PushAsync(new AddressPage());
        }

        void DismissPage() => Navigation.PopModalAsync(true);
    }
}
