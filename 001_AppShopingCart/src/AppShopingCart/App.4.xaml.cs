/*
 * Builds the application object by loading its XAML-declared part first and then setting a new
 * AppShell as the root page shown at startup.
 */
using Xamarin.Forms.Xaml;
using System.Collections.Immutable;
using System.Reactive.Concurrency;
using Xamarin.Forms;
using AppShopingCart.Services;
using ZXing.Net.Mobile.Forms;
using ReactiveUI;
using AppShopingCart.ViewModels;
using Genesis.Logging;
using AppShopingCart.Tools;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;
using Microsoft.AppCenter.Analytics;
using AppShopingCart.Views;
using Acr.UserDialogs;
using Splat;
using System.Reactive.Linq;
using Xamarin.Forms.Extended;
using AppShopingCart.Enums;
using AppShopingCart.Resources;
using AppShopingCart.CustomExceptions;
using FFImageLoading.Forms;
using AppShopingCart.Constants;
using AppShopingCart.Helpers;
using Rg.Plugins.Popup.Services;
using AppShopingCart.Behaviors;

namespace AppShopingCart
{
    public partial class App : Application
    {
        public App()
        {
            // Runs before MainPage is set so any application-level resources the shell's XAML
            // looks up already exist when AppShell is constructed.
            InitializeComponent();
            MainPage = new AppShell();
        }
    }
}
