/*
 * Shows an order for modification as a tabbed page backed by a ModifyViewModel, which is resolved,
 * bound and then handed the incoming OrderAction under the "OrderAction" key. A time-slot button
 * opens a slot picker for the order's shipping rate and location. While the page is visible it
 * listens for a SuccessfullMessage from the view model and closes its modal page when one arrives.
 */
using System;
using AppShopingCart.Core.Models.Order;
using AppShopingCart.Messages;
using AppShopingCart.Resources;
using AppShopingCart.Shop;
using AppShopingCart.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Views.Orders
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class ModifyPage : TabbedPage, IPage
    {
        public ModifyPage (OrderAction oi)
        {
            ViewModel = LocatorService.GetViewModel<ModifyViewModel> ();
            InitializeComponent ();

            BindingContext = ViewModel;

            ViewModel.NavigateTo (ParametersHelper.Builder ().AddParameter ("OrderAction", oi));
        }


        private void TimeSlot_Clicked (object sender, EventArgs e)
        {
            // Both ids are read from ViewModel.Order at click time, so they reflect whatever order
            // the view model holds then.
            var param = Parameters.InitWitValue ("ShippingRateId", ViewModel.Order.ShippingRatesId);
            param.AddParameter ("LocationId", ViewModel.Order.LocationId);
            Navigation.PushAsync (new SelectTimeSlotPage (param));
        }

        protected override async void OnAppearing () {
            base.OnAppearing ();

            // The subscription below is registered only after this await finishes, so a
            // SuccessfullMessage sent during it is not handled here.
            await ViewModel.OnAppearing ();

            MessageExtensions.Subscribe<ModifyViewModel, SuccessfullMessage> (this, "SuccessfullMessage", (x, y) =>
                {
                    DismissPage ();
                });
        }

        protected override void OnDisappearing () {
            base.OnDisappearing ();

            // Pairs with the subscribe in OnAppearing, so a hidden page stops reacting to success
            // messages.
            MessageExtensions.Unsubscribe<ModifyViewModel, SuccessfullMessage> (this, "SuccessfullMessage");
        }

        public ModifyViewModel ViewModel { get; set; }

        void CloseClicked (object sender, EventArgs e)
        {
            Navigation.PopModalAsync (true);
        }

        /// <summary>
        /// Closes the page the same way as CloseClicked, by popping the modal stack with animation.
        /// </summary>
        void DismissPage () {
            Navigation.PopModalAsync (true);
        }
    }
}
