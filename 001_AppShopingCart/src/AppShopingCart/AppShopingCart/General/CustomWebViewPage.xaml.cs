/*
 * Page that loads a URL into MyCustomWebView and sends mailto:, tel: and web: links to the system
 * launcher.
 */
using AppShopingCart.Helpers;
using AppShopingCart.Messages;
using AppShopingCart.Pages.Account;
using Splat;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.General
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomWebViewPage : ContentPage
    {
        public CustomWebViewPage(string url)
        {
            InitializeComponent();

            string urlToUse = url;

            // A path such as /help gets the environment's site URL prefixed; absolute URLs pass
            // unchanged.
            if (url.StartsWith("/"))
                urlToUse = LocatorService.GetEnvironment().GetSiteUrl() + url;

            MyCustomWebView.Source = urlToUse;
        }

        void OnNavigating(object sender, WebNavigatingEventArgs e)
        {
            if(e.Url.StartsWith("mailto:") || e.Url.StartsWith("tel:") || e.Url.StartsWith("web:"))
            {
                var url = e.Url;
                // Dropping the four-character web: prefix leaves the URL to open externally.
                if(e.Url.StartsWith("web:"))
                    url = url.Substring(4);
                Launcher.OpenAsync(new Uri(url));
                // Cancelling keeps the web view from loading these links itself.
                e.Cancel = true;
            }
        }
    }
}
