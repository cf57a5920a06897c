/*
 * A tabbed modal page for choosing a delivery mode, backed by the selector view model. It
 * subscribes to the express-availability flag in its constructor and starts loading only when it
 * appears. Because of that order, the subscription already exists when the flag is published, and
 * a false flag removes the Express tab.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Reactive.Linq;
using ReactiveUI;
using System.Collections.Generic;
using AppShopingCart.Resources;
using AppShopingCart.Views.ShippingRate;

namespace AppShopingCart.Views.Stores
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryModeSelectorPage : TabbedPage
    {
        public DeliveryModeSelectorViewModel ViewModel { get; private set; }

        public DeliveryModeSelectorPage()
        {
            ViewModel = LocatorService.GetViewModel<DeliveryModeSelectorViewModel>();
            BindingContext = ViewModel;
            InitializeComponent();
            ViewModel.NavigateTo();

            // Removing a tab changes UI children, so each flag is handled on the main thread.
            ViewModel.IsExpressDeliveryEnabled.ObserveOn(RxApp.MainThreadScheduler).Subscribe(UpdateTabs);
        }

        private async void ClosePageClicked(object sender, EventArgs e)
        {
            await Navigation.PopModalAsync(true);
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await ViewModel.OnAppearing();
        }

        /// <summary>
        /// Only removes the tab: a later true value does not restore it, and a missing tab is
        /// ignored.
        /// </summary>
        private void UpdateTabs(bool isExpressEnabled)
        {
            if (!isExpressEnabled)
            {
                var tabToRemove = Children.FirstOrDefault(a => a.Title == "Express");

                if (tabToRemove != null)
                {
                    Children.Remove(tabToRemove);
                }
            }
        }
    }
}
