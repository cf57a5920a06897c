/*
 * Shows the app's tabbed home screen. Both constructors and ChangeSelectedPage go through
 * InitPage, which builds the XAML tabs and selects one by zero-based index. The toolbar handlers
 * pass navigation to the running App, and the chat button logs an analytics event before it opens
 * an external link.
 */
using AppShopingCart.Interfaces;
using Splat;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace AppShopingCart.Home
{
    public partial class HomeTabPage : TabbedPage
    {
        public HomeTabPage()
        {
            // With no argument, the second tab (index 1) starts selected.
            InitPage(1);
        }

        public HomeTabPage(int index)
        {
            InitPage(index);
        }

        public void ChangeSelectedPage(int selectedIndex)
        {
            // A page with no current tab is rebuilt through InitPage instead of switched.
            if (this.CurrentPage == null) { InitPage(selectedIndex); return; };

            var tabToHighlight = this.Children.ElementAtOrDefault(selectedIndex);

            if (tabToHighlight == null) return;

            // Tabs are matched by title, so a tab with the same title as the current one is never
            // switched to.
            if (tabToHighlight.Title == this.CurrentPage.Title) return;

            this.CurrentPage = tabToHighlight;
        }

        private void InitPage(int selectedIndex)
        {
            InitializeComponent();

            // An index past the last tab makes ElementAtOrDefault return null.
            this.CurrentPage = this.Children.ElementAtOrDefault(selectedIndex);
        }

        private void ShowSearchPage(object sender, System.EventArgs e)
        {
            (Xamarin.Forms.Application.Current as App)?.ShowSearchPage();
        }
        private void ShowBarcodeReaderPage(object sender, System.EventArgs e)
        {
            (Xamarin.Forms.Application.Current as App)?.ShowSearchPage();
        }
        private void PickTitleView_SelectStoreClicked(object sender, System.EventArgs e)
        {
            (Xamarin.Forms.Application.Current as App)?.ShowPickStorePage();
        }
        private void Whatsapp_Clicked(object sender, System.EventArgs e)
        {
            Locator.Current.GetService<IFirebaseAnalyticsService>().LogEvent("click_whatsapp");
            var url = "whatsapp://send?phone=+15555550100&text=Deseo una ayuda con";
            Launcher.OpenAsync(url);
        }
    }
}
