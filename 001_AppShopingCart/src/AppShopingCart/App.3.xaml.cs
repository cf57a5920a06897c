/*
 * Xamarin.Forms application class whose XAML markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FormsApp = Xamarin.Forms.Application;

namespace AppShopingCart
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : FormsApp
    {
        public App()
        {
            // Builds what the XAML declares; nothing from it exists before this call.
            InitializeComponent();
        }
    }
}
