/*
 * Code-behind for a registration content page that only loads its compiled XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Login
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterPage : ContentPage, IPage
    {
        public RegisterPage()
        {
            InitializeComponent();
        }
    }
}
