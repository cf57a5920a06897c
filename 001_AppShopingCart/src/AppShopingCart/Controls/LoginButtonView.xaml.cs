/*
 * Compiled XAML content view whose two click handlers pass sign-in and registration navigation to
 * the running App instance.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;

using AppShopingCart.Resources;

namespace AppShopingCart.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginButtonView : ContentView
    {
        public LoginButtonView()
        {
            InitializeComponent();
        }

        private void ShowSignInPage(object sender, EventArgs e)
        {
            // If the current application is null or not an App, the pattern match fails and the
            // click does nothing.
            if (Application.Current is App app)
            {
                app.ShowLoginPage();
            }
        }


        private void ShowRegisterPage(object sender, EventArgs e)
        {
            if (Application.Current is App app)
            {
                app.ShowRegisterPage();
            }
        }
    }
}
