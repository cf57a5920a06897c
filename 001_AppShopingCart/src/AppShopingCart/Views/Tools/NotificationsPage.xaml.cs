/*
 * A modal page that gets its view model from the locator, binds to it, lets it run its navigation
 * and appearing work, and closes itself when the close handler fires.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Tools
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationsPage : ContentPage
    {
        public NotificationsViewModel ViewModel { get; private set; }
        public NotificationsPage()
        {
            ViewModel = LocatorService.GetViewModel<NotificationsViewModel>();

            InitializeComponent();

            // Set after InitializeComponent, so the bindings declared in XAML resolve against this
            // view model.
            BindingContext = ViewModel;
            ViewModel.NavigateTo();
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();
            await ViewModel.OnAppearing();
        }

        private void CloseClicked(object sender, EventArgs e)
        {
            Navigation.PopModalAsync();
        }
    }
}
