/*
 * Shows a popup that renders caller-supplied HTML in a web view, and offers two taps that each run
 * the caller's callback before closing the top popup.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HtmlBasedPopup : PopupPage
    {
        public HtmlBasedPopup(string htmlBody)
        {
            InitializeComponent();

            // The markup is rendered as inline content, not loaded from a URL.
            ContainerHtml.Source = new HtmlWebViewSource
            {
                Html = htmlBody
            };
        }

        /// <summary>
        /// Callers set these after construction; if left null, a tap only closes the popup.
        /// </summary>
        public Action OnOkButtonCliked;
        public Action OnStopDisplayingClicked;

        private async void StopDisplayingTapped(object sender, System.EventArgs e)
        {
            OnStopDisplayingClicked?.Invoke();
            // The callback runs before the pop, while the popup is still on screen.
            await PopupNavigation.Instance.PopAsync();
        }


        private async void OkButtonTapped(object sender, System.EventArgs e)
        {
            OnOkButtonCliked?.Invoke();
            await PopupNavigation.Instance.PopAsync();
        }
    }
}
