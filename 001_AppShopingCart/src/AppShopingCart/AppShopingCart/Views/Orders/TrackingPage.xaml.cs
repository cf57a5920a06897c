/*
 * Opens an order's tracking web page by appending the order id to the environment's site URL,
 * loading it into the web view, and showing the order number as the title.
 */
using AppShopingCart.Core.Models.Order;
using AppShopingCart.Core.Helpers;
using AppShopingCart.Core.Enums;
using Rg.Plugins.Popup.Services;
using AppShopingCart.Helpers;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Views.Orders
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TrackingPage
    {
        public TrackingPage( OrderAction oi)
        {
            // Must run first, because it creates MyCustomWebView and MyTitle from the XAML.
            InitializeComponent();
            // Plain string joining: an OrderId of 42 gives the site URL followed by
            // /mobile/tracking/42.
            var url = LocatorService.GetEnvironment().GetSiteUrl() + "/mobile/tracking/" + oi.OrderId;
            this.MyCustomWebView.Source = url;
            MyTitle.Text = oi.OrderNumber;
        }
    }
}
