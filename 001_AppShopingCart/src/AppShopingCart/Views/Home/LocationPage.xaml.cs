/*
 * A modal page that closes when its content is clicked or when a RegisterSuccessfully message from
 * RegisterViewModel arrives while the page is showing.
 */
using AppShopingCart.Messages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Home
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LocationPage : ContentPage, IPage
    {
        public LocationPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Because the page subscribes here and unsubscribes on disappearing, a hidden page
            // ignores the message. The Unsubscribe must use the same sender type, message type and
            // key.
            this.Subscribe<RegisterViewModel, RegisterSuccessfully>("RegisterSuccessfully", OnRegisterSuccessfull);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            this.Unsubscribe<RegisterViewModel, RegisterSuccessfully>("RegisterSuccessfully");
        }

        void OnRegisterSuccessfull(RegisterViewModel viewmodel, RegisterSuccessfully message)
        {
            this.DismissPage();
        }

        private void ClickableContent_Clicked(object sender, System.EventArgs e)
        {
            DismissPage();
        }

        private void DismissPage()
        {
            // The pop is not awaited, so the caller goes on before the modal has closed.
            this.Navigation.PopModalAsync();
        }
    }
}
