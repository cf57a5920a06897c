/*
 * Builds the profile page and takes its view model from whatever binding context the XAML
 * supplies.
 */
using AppShopingCart.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Account
{ 
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfilePage : ContentPage, IPage
    {
        public ProfilePage()
        {
            InitializeComponent();
            // Runs after InitializeComponent; a non-ProfileViewModel context throws here, while
            // null passes.
            ViewModel = (ProfileViewModel) this.BindingContext;
        }
    }
}
