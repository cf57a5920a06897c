/*
 * Lets any Xamarin.Forms Page fetch the IBus registered with Splat's locator.
 */
using Splat;
using Xamarin.Forms;

namespace AppShopingCart
{
    public static class LocatorServiceExtensions
    {
        public static Services.Interfaces.IBus GetBus(this Page page) =>          Locator.Current.GetService<Services.Interfaces.IBus>();

    }
}
