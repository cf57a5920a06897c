/*
 * Shows an order's variation screen, with the order number as the title and an embedded web view
 * loading that order's mobile variation page from the site.
 */
namespace AppShopingCart.Views.Orders {
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class VariationPage : global::Xamarin.Forms.ContentPage {
        
        public VariationPage (global::AppShopingCart.Core.Models.Order.OrderAction oi) {
            // Must run first, because it builds MyTitle and MyCustomWebView from the XAML.
            this.InitializeComponent ();
            this.MyTitle.Text = oi.OrderNumber;
            // For an OrderId of 42, this is the site URL followed by /mobile/variation/42.
            var url = LocatorService.GetEnvironment ().GetSiteUrl () + "/mobile/variation/" + oi.OrderId;
            this.MyCustomWebView.Source = url;
        }
    }
}
