/*
 * Splash page that refreshes any existing login session when it appears, then switches the app to
 * its main page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Reactive.Linq;
using AppShopingCart.Core.Services;

namespace AppShopingCart.Views.Root
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoadPage : ContentPage
    {
        public LoadPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // With no session the refresh is skipped; otherwise navigation waits for the refresh
            // to finish.
            var session = LocatorService.GetSession();
            if (session != null)
                await session.RefreshLogin();

            (Application.Current as App)?.GoToMainPage();
        }


    }

}
