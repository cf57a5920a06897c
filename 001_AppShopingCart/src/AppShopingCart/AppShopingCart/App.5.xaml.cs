/*
 * Application subclass whose constructor only loads its paired XAML markup.
 */
using AppShopingCart.Resources;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart
{
    public partial class App : Application
    {
        public App()
        {
            // Builds the objects and resources declared in that XAML.
            InitializeComponent();
        }
    }
}
