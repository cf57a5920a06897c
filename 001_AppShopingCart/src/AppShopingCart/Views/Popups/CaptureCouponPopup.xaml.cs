/*
 * Shows a popup for entering a coupon code; Cancel closes it, and OK passes non-blank text to
 * CouponAdded before closing.
 */
using System;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CaptureCouponPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// Set by the caller before showing; when left null, OK still closes the popup.
        /// </summary>
        public Action<string> CouponAdded;

        public CaptureCouponPopup()
        {
            InitializeComponent();
        }

        private async void CancelButtonTapped(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync();
        }

        private async void OkButtonTapped(object sender, EventArgs e)
        {
            // Blank or whitespace-only text keeps the popup open.
            if (string.IsNullOrWhiteSpace(EntryCoupon.Text))
            {
                return;
            }

            CouponAdded?.Invoke(EntryCoupon.Text);

            await PopupNavigation.Instance.PopAsync();
        }
    }
}
