using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
    }
}
