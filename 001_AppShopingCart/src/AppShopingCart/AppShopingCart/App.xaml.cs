/*
 * Application class whose constructor loads the resources and markup declared in its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart
{
    public partial class App
    {
        public App()
        {
            InitializeComponent();
        }
    }
}
