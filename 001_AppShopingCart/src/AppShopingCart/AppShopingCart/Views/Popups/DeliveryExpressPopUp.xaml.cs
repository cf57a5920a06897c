/*
 * Popup page that raises one of two events when its OK or stop-displaying control is tapped, then
 * closes by popping the topmost popup.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryExpressPopUp : PopupPage
    {
        public event EventHandler OkButtonCliked;
        public event EventHandler StopDisplayingClicked;

        public DeliveryExpressPopUp()
        {
            InitializeComponent();
        }

        async void StopDisplayingTapped(object sender, EventArgs e)
        {
            // Subscribers are notified before the pop, while this popup is still showing.
            StopDisplayingClicked?.Invoke(this, e);
            // PopAsync removes whichever popup is topmost.
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
        }

        async void OkButtonTapped(object sender, EventArgs e)
        {
            OkButtonCliked?.Invoke(this, e);
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
        }
    }
}
