/*
 * Tabbed page for choosing a shipping rate. The constructor binds the resolved view model, passes
 * it the navigation parameters and opens the tab for the rate being modified. It then subscribes
 * so that a selected rate pops the page and a disabled express option removes the Express tab.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Utils;
using AppShopingCart.Views.Cart;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Shop
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectShippingRatePage : TabbedPage
    {
        public SelectShippingRateViewModel ViewModel { get; private set; }

        public SelectShippingRatePage(Parameters parameters)
        {
            ViewModel = LocatorService.GetViewModel<SelectShippingRateViewModel>();
            InitializeComponent();

            BindingContext = ViewModel;
            ViewModel.NavigateTo(parameters);
            parameters.Get("ShippingRateType", "");
            // A missing parameter defaults to Delivery, which selects tab index 1.
            var modifyingShippingRate = parameters.Get("ModifyingShippingRate", ShippingRates.Delivery);
            // This runs after InitializeComponent, which fills Children with the XAML tabs it
            // indexes into.
            SelectTabPage(modifyingShippingRate);

            ViewModel.ShippingRateSelected
                     .Subscribe(a => DismissPage());

            // The stream is moved onto the main thread because UpdateTabs changes Children, which
            // is page UI.
            ViewModel.IsExpressDeliveryEnabled
                     .ObserveOn(ReactiveUI.RxApp.MainThreadScheduler)
                     .Subscribe(UpdateTabs);

        }

        private void UpdateTabs(bool isExpressEnabled)
        {
            if(!isExpressEnabled)
            {
                // The tab is found only by its exact title "Express". Renaming it in XAML leaves
                // the tab in place.
                var expressTab = Children.FirstOrDefault(a => a.Title == "Express");
                if (expressTab != null)
                {
                    Children.Remove(expressTab);
                }
                   
            }
        }

        private void SelectTabPage(ShippingRates shippingRates)
        {
            int tabIndex;
            // Pickup maps to 0, Delivery to 1, and any other value to 2. If the Express tab was
            // removed, index 2 is absent, so the current selection stays.
            if (shippingRates == ShippingRates.Pickup)
            {
                tabIndex = 0;
            }
            else if (shippingRates == ShippingRates.Delivery)
            {
                tabIndex = 1;
            }
            else
            {
                tabIndex = 2;
            }
            var tabPage = Children.ElementAtOrDefault(tabIndex);
            if (tabPage != null)
            {
                SelectedItem = tabPage;
            }
        }

        protected async override void OnAppearing()
        {
            // base.OnAppearing runs only after the view model's work completes.
            await ViewModel.OnAppearing();
            base.OnAppearing();
        }
        void btn_add_address_Clicked(System.Object sender, System.EventArgs e)
        {
            Navigation.PushAsync(new Account.AddressPage());
        }

        void btn_add_contact_Clicked(System.Object sender, System.EventArgs e)
        {
            Navigation.PushAsync(new Account.ContactPage());
        }

        private void DismissPage()
        {
            Navigation.PopAsync(true);
        }
    }
}
