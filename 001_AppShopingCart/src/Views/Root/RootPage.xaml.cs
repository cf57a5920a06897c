/*
 * Hosts the side menu and a detail area, and swaps the detail page when a menu item is chosen. The
 * constructor routes the menu's selection stream to ChangePage and copies the session's
 * authentication stream into IsAuthenticated. ChangePage checks that flag before opening items
 * that need authentication.
 */
using System;
using System.Reactive.Linq;
using AppShopingCart.Home;
using AppShopingCart.Interfaces;
using AppShopingCart.Login;
using AppShopingCart.Root;
using Splat;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RootPage : MasterDetailPage
    {
        public bool IsAuthenticated { get; set; }

        public RootPage()
        {
            InitializeComponent();

            var master = new MasterPage();
            Master = master;
            Detail = new NavigationPage(new HomeTabPage());

            // Null selections are dropped, and the menu closes before the page changes.
            master.OnMenuItemSelected.Where(a => a != null)
                .Do(_ => IsPresented = false)
                .Subscribe(p => ChangePage(p));

            IsPresented = false;

            var session = LocatorService.GetSession();
            // With no session, IsAuthenticated stays false, so protected items open the login page
            // instead.
            session?.IsAuthenticated
                .Subscribe(a => IsAuthenticated = a);
        }

        public void ResetHomePage()
        {
            Detail = new NavigationPage(new HomeTabPage());
        }

        void ChangePage(Root.MenuItem menuItem)
        {
            // The factory runs even when login will be required; a missing factory or null page
            // ignores the selection.
            var page = menuItem.Page?.Invoke();
            if (page == null)
                return;

            if (menuItem.NeedsAuthentication && !IsAuthenticated)
            {
                Navigation.PushModalAsync(new LoginPage());
                return;
            }

            if (!string.IsNullOrEmpty(menuItem.TagGA))
                Locator.Current.GetService<IFirebaseAnalyticsService>().LogEvent("click_menu_option", "option_menu", menuItem.TagGA);

            switch (menuItem.PageFormat)
            {
                // Tab and page items replace the detail stack, while modal formats push over the
                // current detail.
                case MenuItemFormat.tab:
                case MenuItemFormat.page:
                    Detail = new NavigationPage(page);
                    break;
                case MenuItemFormat.modal:
                    Navigation.PushModalAsync(new KartNavigationPage(page, true));
                    break;
                case MenuItemFormat.modalWithoutKart:
                    Navigation.PushModalAsync(page);
                    break;
            }
        }
    }
}
