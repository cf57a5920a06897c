/*
 * Profile screen that takes its view model from the Splat service locator, binds the page to it,
 * and opens modal pages for editing the profile, changing the password and confirming account
 * cancellation. The constructor sets ViewModel, so OnAppearing and the click handlers all work on
 * that one instance.
 */
using System;

using AppShopingCart.Account;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.ViewModels;

using Splat;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfilePage : ContentPage, IPage
    {
        public ProfileViewModel ViewModel { get; private set; }

        public ProfilePage()
        {
            ViewModel = Locator.Current.GetService<ProfileViewModel>();
            InitializeComponent();
            BindingContext = ViewModel;
            ViewModel.NavigateTo();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance of the page, not only the first.
            ViewModel?.LoadOnce();
        }

        void button_edit_Clicked(object sender, EventArgs e)
        {
            // PushModalAsync is not awaited, so the handler returns before the modal has finished
            // opening.
            Navigation.PushModalAsync(new KartNavigationPage(new ProfileEditPage(ViewModel?.Profile.ToClient()), true));
        }

        void button_padlock_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new KartNavigationPage(new PasswordChangePage(), true));
        }

        void Cancel_Account_Clicked(object sender, EventArgs e)
        {
            // Unlike the other two modals, this page is pushed without a KartNavigationPage
            // wrapper.
            Navigation.PushModalAsync(new Views.Account.CancelAcountConfirmationPage());
        }
    }
}
