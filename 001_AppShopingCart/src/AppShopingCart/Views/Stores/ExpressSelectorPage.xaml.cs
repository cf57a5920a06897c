/*
 * Gets its view model from the locator, starts it, and closes this modally shown page when the
 * view model reports a chosen shipping rate. Each appearance refreshes the view model, and the
 * add-address button pushes an address page.
 */
using System;
using System.Runtime.CompilerServices;
using AppShopingCart.Account;
using AppShopingCart.Core;
using AppShopingCart.Core.Models.Setting;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static System.Reactive.Linq.Observable;


namespace AppShopingCart.Views.Stores
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExpressSelectorPage : ContentPage
    {
        public ExpressSelectorViewModel ViewModel { get; private set; }

        public ExpressSelectorPage()
        {
            ViewModel = LocatorService.GetViewModel<ExpressSelectorViewModel>();
            // The binding context is set before the XAML is built, so bindings attach to the view
            // model from the start.
            BindingContext = ViewModel;
            InitializeComponent();
            ViewModel.NavigateTo();

            // Every emitted value dismisses the page, and the value itself is ignored.
            ViewModel.ShippingRateSelected
                        .SubscribeOn(ReactiveUI.RxApp.MainThreadScheduler)
                        .Subscribe((_) => DismissPage());
                    
        }
        /// <summary>
        /// The override must return void, so the awaited refresh runs after the base call.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await ViewModel.OnAppearing();
        
        }

        void btn_add_address_Clicked(object sender, System.EventArgs e)
        {
            Navigation.PushAsync(new AddressPage());
        }

        private void DismissPage()
        {
            Navigation.PopModalAsync();
        }
    }
}
