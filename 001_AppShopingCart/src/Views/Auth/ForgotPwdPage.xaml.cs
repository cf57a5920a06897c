/*
 * Shows a password-reset page bound to a view model taken from the Splat locator, and closes
 * itself from the modal stack when the clickable content is tapped or when the view model reports
 * success.
 */
using Splat;
using AppShopingCart.Messages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Login
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotPwdPage : ContentPage, IPage
    {
        public ForgotPwdViewModel ViewModel { get; private set; }
        
        public ForgotPwdPage()
        {
            ViewModel = Splat.Locator.Current.GetService<ForgotPwdViewModel>();
            InitializeComponent();
            BindingContext = ViewModel;
            ViewModel.NavigateTo();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The success subscription exists only while the page is visible, so the page does not
            // close itself while hidden.
            this.Subscribe<ForgotPwdViewModel, ForgotPwdSuccessfully>("ForgotPwdSuccessfully", (x, y) => { DismissPage(); });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            this.Unsubscribe<ForgotPwdViewModel, ForgotPwdSuccessfully>("ForgotPwdSuccessfully");
        }

        private void OnForgotSuccessfull(ForgotPwdViewModel arg1, ForgotPwdSuccessfully arg2)
        {
            DismissPage();
        }

        void ClickableContent_Clicked(object sender, System.EventArgs e)
        {
            DismissPage();
        }

        /// <summary>
        /// Both closing paths use this method.
        /// </summary>
        private void DismissPage()
        {
            Navigation.PopModalAsync();
        }
    }
}
