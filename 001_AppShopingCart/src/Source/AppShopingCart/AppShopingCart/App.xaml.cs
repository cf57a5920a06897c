/*
 * Sets up the Xamarin.Forms application object: its constructor runs ApplicationSetup.Initialize
 * first, then loads the markup declared for App.
 */
using AppShopingCart.Components;
using AppShopingCart.Core.Configuration;
using AppShopingCart.Core.Configuration.Environments;
using AppShopingCart.Configuration;
using AppShopingCart.ViewModels.Settings;
using AppShopingCart.Views.Devices;
using AppShopingCart.Views.Customs;
using AppShopingCart.Views.Addresses;
using AppShopingCart.Views.Movements;
using AppShopingCart.Views.PaymentSelect;
using AppShopingCart.Views.Payments;
using AppShopingCart.Views.Points;
using AppShopingCart.Views.Products;
using AppShopingCart.Views.Redemption;
using AppShopingCart.Views.Scanner;
using AppShopingCart.Views.Shopping;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppShopingCart.Helpers;
using AppShopingCart.Services;

namespace AppShopingCart
{
    public partial class App : Application
    {
        public App()
        {
            // This runs before InitializeComponent, so whatever Initialize prepares already exists
            // when the markup is loaded.
            ApplicationSetup.Initialize();

            // Builds the resources and elements that App's XAML part declares.
            InitializeComponent();
        }
    }
}
