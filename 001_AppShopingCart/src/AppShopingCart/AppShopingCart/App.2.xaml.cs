using Xamarin.Forms;

namespace AppShopingCart
{
    public partial class App : Application
    {
    }
}
