/*
 * Home page that resolves its view model from the Splat locator, binds it, and advances the banner
 * carousel every five seconds while the view model reports banners. Its event handlers open the
 * login and register pages, a category page, the cart, notifications and the store picker, and
 * send a WhatsApp message quoting the current order code.
 */
using System;

using Splat;
using Xamarin.Forms;
using Xamarin.Essentials;

using AppShopingCart.Tools;
using AppShopingCart.Login;
using AppShopingCart.Shop;
using AppShopingCart.Controls;
using AppShopingCart.Categories;

namespace AppShopingCart.Home
{
    public partial class GondolaPage : ContentPage
    {
        public GondolaViewModel ViewModel { get; private set; }

        public GondolaPage()
        {
            ViewModel = Locator.Current.GetService<GondolaViewModel>();
            InitializeComponent();
            BindingContext = ViewModel;
            ViewModel.NavigateTo();

            Device.StartTimer(TimeSpan.FromSeconds(5), () =>
            {
                if (ViewModel.HasBanners)
                {
                    // The modulo wraps back to the first banner: with 3 banners, position 2
                    // becomes (2 + 1) % 3 = 0.
                    MainCarouselView.Position = (MainCarouselView.Position + 1) % ViewModel.Banners.Count;
                }
                // Returning true keeps the timer repeating for the page's lifetime.
                return true;
            });
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // The base call runs first, then the view model's appearing work is awaited.
            await ViewModel.OnAppearing();
        }

        void ShowSignInPage(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new LoginPage());
        }


        void ShowRegisterPage(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new RegisterPage());
        }

        void ItemMultiColumnStack_Clicked(object sender, ItemSelectedEventArgs e)
        {
            // A selected item that is not a Category passes a null id to the page.
            Navigation.PushAsync(new CategoryPage((e.ItemSelected as Core.Models.Product.Category)?.CategoryId));
        }

        void MyCartFloatingView_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new KartNavigationPage(new CartPage(), true));
        }

        void NotificationsClicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new KartNavigationPage(new NotificationsPage(), true));
        }

        void PickTitleView_SelectStoreClicked(object sender, EventArgs e)
        {
            (Application.Current as App)?.ShowPickStorePage();
        }

        void Whatapp_Clicked(object sender, EventArgs e)
        {
            Launcher.OpenAsync($@"whatsapp://send?phone=+{ViewModel.Balance.Whatsapp_call}&text=Llegué mi pedido es {ViewModel.Balance.Order_code}");
        }
    }
}
