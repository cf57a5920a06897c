/*
 * Code-behind for a Xamarin.Forms content view whose compiled XAML layout the constructor loads.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConnectivityView : ContentView
    {
        public ConnectivityView()
        {
            InitializeComponent();
        }
    }
}
