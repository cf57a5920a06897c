/*
 * Runs the checkout screen, wiring its XAML to a CheckoutViewModel taken from the Splat service
 * locator and sending each tap to a detail page or popup built from the view model's CheckoutValue
 * fields. The page listens for an OrderPaidSuccessfully message only while it is visible, and on
 * that message replaces itself with an order confirmation. Three switches apply loyalty points
 * from separate pools (D1, D2, D4) against the order amount. Each one keeps PointTotal,
 * PointToShare, CheckoutValue.Amount and the payment-section state in step with the others.
 */
using AppShopingCart.Messages;
using AppShopingCart.Views.Cart;
using AppShopingCart.Utils;
using AppShopingCart.Views.Popups;
using AppShopingCart.Views.Orders;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;
using System.ComponentModel;
using Rg.Plugins.Popup.Services;
using AppShopingCart.Account;
using Splat;

namespace AppShopingCart.Shop
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckoutPage : ContentPage, IPage
    {
        public CheckoutViewModel ViewModel { get; private set; }

        public CheckoutPage()
        {
            // The view model comes from the locator rather than being created here, so the page
            // uses whatever instance is registered for CheckoutViewModel.
            ViewModel = Locator.Current.GetService<CheckoutViewModel>();

            InitializeComponent();

            // Set after InitializeComponent so the bindings built from XAML resolve against the
            // view model.
            BindingContext = ViewModel;

            ViewModel.NavigateTo();
        }


        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // The view model finishes its own appearing work before the payment message is
            // subscribed.
            await ViewModel.OnAppearing();

            // Paired with the Unsubscribe in OnDisappearing, so each visible period holds one
            // subscription and repeated appearances do not stack handlers.
            this.Subscribe<CheckoutViewModel, OrderPaidSuccessfully>(nameof(OrderPaidSuccessfully), OnPaymentSuccessfull);

        }

        protected override void OnDisappearing()
        {
            // If a points popup is still open when the page leaves, the D1 flag is cleared and the
            // top popup is closed, so it does not stay over the next page.
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                ViewModel.Bydefault = false;
                PopupNavigation.Instance.PopAsync(true);
            }
            base.OnDisappearing();
            this.Unsubscribe<CheckoutViewModel, OrderPaidSuccessfully>(nameof(OrderPaidSuccessfully));
        }

        void DismissPage()
        {
            Navigation.PopModalAsync();
        }

        /// <summary>
        /// Pops this modal page first, then shows the confirmation for the paid order's transaction
        /// code in a new modal NavigationPage. Neither navigation call is awaited.
        /// </summary>
        void OnPaymentSuccessfull(CheckoutViewModel arg1, OrderPaidSuccessfully arg2)
        {
            DismissPage();
            Navigation.PushModalAsync(new NavigationPage(new OrderConfirmationPage(arg2.TransactionCode)));
        }

        private void ShippingRate_Clicked(object sender, ShippingRates shippingRate)
        {
            // Passes the current location, pickup, address and rate type, plus which rate is being
            // changed, so the rate page can open on the existing selection.
            var parameters = Parameters.InitWitValue("LocationId", ViewModel.CheckoutValue.LocationId)
                .AddParameter("PickupId", ViewModel.CheckoutValue.PickupId)
                .AddParameter("AddressId", ViewModel.CheckoutValue.AddressId)
                .AddParameter("ExpressAddressId", ViewModel.CheckoutValue.AddressId)
                .AddParameter("ShippingRateType", ViewModel.CheckoutValue.ShippingRateType)
                .AddParameter("ModifyingShippingRate", shippingRate);

            Navigation.PushAsync(new SelectShippingRatePage(parameters));
        }

        /// <summary>
        /// Works out which rate is being changed. A ShippingRateType of "P" means Pickup, otherwise
        /// IsExpress picks Express, and the remaining case is Delivery.
        /// </summary>
        private void ShippingRate_Clicked(object sender, EventArgs e) => ShippingRate_Clicked(sender, ViewModel.CheckoutValue.ShippingRateType == "P" ? ShippingRates.Pickup : ViewModel.CheckoutValue.IsExpress ? ShippingRates.Express : ShippingRates.Delivery);

        private void ShippingType_Clicked(object sender, EventArgs e)
        {
            var parameters = Parameters.InitWitValue("LocationId", ViewModel.CheckoutValue.LocationId)
                .AddParameter("PickupId", ViewModel.CheckoutValue.PickupId)
                .AddParameter("AddressId", ViewModel.CheckoutValue.AddressId)
                .AddParameter("ShippingRateType", ViewModel.CheckoutValue.ShippingRateType);

            // The popup gets a callback that pushes ContactPage onto this page's navigation stack.
            Navigation.PushModalAsync(new ListContactsPopup(parameters, () =>
            {
                Navigation.PushAsync(new ContactPage());
            }));
        }
        private void TimeSlot_Clicked(object sender, EventArgs e)
        {
            // Time slots depend on the chosen shipping rate and location, so both are passed.
            var parameters = Parameters.InitWitValue("ShippingRateId", ViewModel.CheckoutValue.ShippingRateId)
                .AddParameter("LocationId", ViewModel.CheckoutValue.LocationId);

            Navigation.PushAsync(new SelectTimeSlotPage(parameters));
        }

        private void ModifyCartClicked(object sender, EventArgs e)
        {
            Navigation.PopAsync();
        }

        private void PaymentType_Clicked(object sender, EventArgs e)
        {
            // Passes the currently selected card id so the card page can mark it.
            var parameters = Parameters.InitWitValue("ccId", ViewModel.CheckoutValue.ccId);

            Navigation.PushAsync(new SelectCardPage(parameters));
        }

        private void Address_Clicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new SelectAddressPage());
        }

        private void ToolbarItem_Clicked(object sender, EventArgs e)
        {
            DismissPage();
        }

        private void Whatapp_Clicked(object sender, EventArgs e)
        {
            Launcher.OpenAsync("whatsapp://send?phone=+15550100000&text=Deseo una ayuda con");
        }

        /// <summary>
        /// Turning the D1 switch on opens a popup that is given the points still available and the
        /// amount due. Its callback stores the entered value, recomputes the totals and takes the
        /// value off Amount. For example, with Point 100, PointD2 10, PointD4 0, Amount 50 and an
        /// entry of 20, PointTotal becomes 30, PointToShare 70 and Amount 30, and payment stays
        /// active at opacity 1.0. An entry of 50 would leave Amount 0, so PaymentType is false and
        /// opacity drops to 0.3.
        /// </summary>
        void Switch_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Switch.IsToggledProperty.PropertyName)
            {
                if (ViewModel.Bydefault)
                {
                    PopupNavigation.Instance.PushAsync(new CapturePointsPopup((value) =>
                    {
                        ViewModel.PointD1 = value;
                        // An entry of 0 clears the flag, and Amount is unchanged because 0 is
                        // subtracted.
                        ViewModel.Bydefault = value > 0;
                        ViewModel.PointTotal = ViewModel.PointD1 + ViewModel.PointD2 + ViewModel.PointD4;
                        ViewModel.PointToShare = ViewModel.Point - ViewModel.PointTotal;
                        ViewModel.CheckoutValue.Amount -= ViewModel.PointD1;
                        ViewModel.PaymentType = ViewModel.CheckoutValue.Amount != 0;
                        ViewModel.PaymentOpacity = ViewModel.PaymentType ? 1.0 : 0.3;

                    }, ViewModel.PointToShare, ViewModel.CheckoutValue.Amount));
                }
                else
                {
                    // Turning the switch off adds the applied points back before zeroing them.
                    // Reversing these two lines would add 0 and lose the refund.
                    ViewModel.CheckoutValue.Amount += ViewModel.PointD1;
                    ViewModel.PointD1 = 0;
                    ViewModel.PointTotal = ViewModel.PointD1 + ViewModel.PointD2 + ViewModel.PointD4;
                    ViewModel.PointToShare = ViewModel.Point - ViewModel.PointTotal;
                    ViewModel.PaymentType = ViewModel.CheckoutValue.Amount != 0;
                    ViewModel.PaymentOpacity = ViewModel.PaymentType ? 1.0 : 0.3;
                }
            }
        }
        /// <summary>
        /// Same flow as the D1 handler, applied to the D2 pool and its BydefaultD2 flag, and
        /// recomputing the same shared totals.
        /// </summary>
        void Switch_PropertyChanged_D2(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Switch.IsToggledProperty.PropertyName)
            {
                if (ViewModel.BydefaultD2)
                {
                    PopupNavigation.Instance.PushAsync(new CapturePointsPopup((value) =>
                    {
                        ViewModel.PointD2 = value;
                        ViewModel.BydefaultD2 = value > 0;
                        ViewModel.PointTotal = ViewModel.PointD1 + ViewModel.PointD2 + ViewModel.PointD4;
                        ViewModel.PointToShare = ViewModel.Point - ViewModel.PointTotal;
                        ViewModel.CheckoutValue.Amount -= ViewModel.PointD2;
                        ViewModel.PaymentType = ViewModel.CheckoutValue.Amount != 0;
                        ViewModel.PaymentOpacity = ViewModel.PaymentType ? 1.0 : 0.3;

                    }, ViewModel.PointToShare, ViewModel.CheckoutValue.Amount));
                }
                else
                {
                    // Restores the D2 points to Amount before clearing them, keeping Amount plus
                    // all applied points unchanged.
                    ViewModel.CheckoutValue.Amount += ViewModel.PointD2;
                    ViewModel.PointD2 = 0;
                    ViewModel.PointTotal = ViewModel.PointD1 + ViewModel.PointD2 + ViewModel.PointD4;
                    ViewModel.PointToShare = ViewModel.Point - ViewModel.PointTotal;
                    ViewModel.PaymentType = ViewModel.CheckoutValue.Amount != 0;
                    ViewModel.PaymentOpacity = ViewModel.PaymentType ? 1.0 : 0.3;
                }
            }
        }

        /// <summary>
        /// Same flow for the D4 pool. All three handlers rebuild PointTotal from the three pools,
        /// so each switch sees the points taken by the others.
        /// </summary>
        void Switch_PropertyChanged_D4(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Switch.IsToggledProperty.PropertyName)
            {
                if (ViewModel.BydefaultD4)
                {
                    PopupNavigation.Instance.PushAsync(new CapturePointsPopup((value) =>
                    {
                        ViewModel.PointD4 = value;
                        ViewModel.BydefaultD4 = value > 0;
                        ViewModel.PointTotal = ViewModel.PointD1 + ViewModel.PointD2 + ViewModel.PointD4;
                        ViewModel.PointToShare = ViewModel.Point - ViewModel.PointTotal;
                        ViewModel.CheckoutValue.Amount -= ViewModel.PointD4;
                        ViewModel.PaymentType = ViewModel.CheckoutValue.Amount != 0;
                        ViewModel.PaymentOpacity = ViewModel.PaymentType ? 1.0 : 0.3;

                    }, ViewModel.PointToShare, ViewModel.CheckoutValue.Amount));
                }
                else
                {
                    // Refund first, then zero, as in the other pools. PaymentType is true again
                    // whenever the restored Amount is non-zero.
                    ViewModel.CheckoutValue.Amount += ViewModel.PointD4;
                    ViewModel.PointD4 = 0;
                    ViewModel.PointTotal = ViewModel.PointD1 + ViewModel.PointD2 + ViewModel.PointD4;
                    ViewModel.PointToShare = ViewModel.Point - ViewModel.PointTotal;
                    ViewModel.PaymentType = ViewModel.CheckoutValue.Amount != 0;
                    ViewModel.PaymentOpacity = ViewModel.PaymentType ? 1.0 : 0.3;
                }
            }
        }

    }
}
