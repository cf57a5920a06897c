/*
 * Login screen shown modally: it takes its view model from the Splat locator, binds to it, and
 * closes itself when that view model reports a successful login while the page is visible, or when
 * the clickable content is tapped.
 */
using System;
using AppShopingCart.Messages;
using Splat;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Login
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentPage, IPage
    {
        public LoginViewModel ViewModel { get; private set; }
        public LoginPage()
        {
            ViewModel = Locator.Current.GetService<LoginViewModel>();
            InitializeComponent();

            BindingContext = ViewModel;

            ViewModel.NavigateTo();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The subscription lasts only while the page is on screen; OnDisappearing removes it
            // by the same key string, so the two keys must match.
            this.Subscribe<LoginViewModel, LoginSuccessfullMessage>("LoginSuccessfullMessage", (arg1, arg2) =>
            {
                DismissPage();
            });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            this.Unsubscribe<LoginViewModel, LoginSuccessfullMessage>("LoginSuccessfullMessage");
        }

        void OnLoginSuccessfull(LoginViewModel arg1, LoginSuccessfullMessage arg2)
        {
            DismissPage();
        }

        void ClickableContent_Clicked(System.Object sender, System.EventArgs e)
        {
            DismissPage();
        }

        private void DismissPage()
        {
            // The task is not awaited, so DismissPage returns before the modal pop finishes.
            Navigation.PopModalAsync();
        }
    }
}
