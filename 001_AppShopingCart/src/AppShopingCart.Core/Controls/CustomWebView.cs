/*
 * A WebView subclass that adds no members, so it behaves exactly like WebView.
 */
using Xamarin.Forms;

namespace AppShopingCart.Controls
{
    public class CustomWebView : WebView
    {
        public CustomWebView()
        {
        }
    }
}
