/*
 * Shows a password-change page bound to a PasswordChangeViewModel taken from the Splat locator.
 * The page closes itself by popping the modal stack, either from a toolbar item or when a
 * "RegisterSuccessfully" message from that view model type arrives while it is shown.
 */
using AppShopingCart.Messages;
using Genesis.Logging;
using Splat;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordChangePage : ContentPage, IPage
    {

        public PasswordChangeViewModel ViewModel { get; private set; }

        public PasswordChangePage()
        {
            ViewModel = Locator.Current.GetService<PasswordChangeViewModel>();
            InitializeComponent();
            BindingContext = ViewModel;
            ViewModel.NavigateTo();
        }

        private void ToolbarItem_Clicked(object sender, System.EventArgs e)
        {
            DismissPage();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            
            // Subscribed here and removed in OnDisappearing, so the handler is attached only while
            // the page is visible. The name string must match the one passed to Unsubscribe.
            this.Subscribe<PasswordChangeViewModel, RegisterSuccessfully>("RegisterSuccessfully", (arg1, arg2) =>
            {
                DismissPage();
            });

        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            this.Unsubscribe<PasswordChangeViewModel, RegisterSuccessfully>("RegisterSuccessfully");
        }

        private void OnRegisterSuccessfull(PasswordChangeViewModel arg1,RegisterSuccessfully arg2)
        {
            DismissPage();
        }

        private void DismissPage()
        {
            // Passing true animates the pop.
            Navigation.PopModalAsync(true);
        }
    }
}
