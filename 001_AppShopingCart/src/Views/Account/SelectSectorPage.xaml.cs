/*
 * Shows a modal page where the user picks a sector for a given state, raises an event with the
 * choice, and closes. The constructor gets its view model from Splat's locator, binds it, and
 * passes the state id as a navigation parameter. The starting search text is applied only when the
 * page appears, just before the view model loads.
 */
using System;
using AppShopingCart.Core.Models.Auth;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Utils;
using Splat;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectSectorPage : ContentPage
    {
        public event EventHandler<Sector> OnSectorSelected;

        /// <summary>
        /// Reapplied on every appearance, so any earlier search is replaced by this starting value
        /// when the page shows again.
        /// </summary>
        private string searchText = null;

        public SelectSectorViewModel ViewModel { get; private set; }

        public SelectSectorPage(string text, string stateId)
        {
            ViewModel = Locator.Current.GetService<SelectSectorViewModel>();
            searchText = text;

            InitializeComponent();
            BindingContext = ViewModel;

            ViewModel.NavigateTo(ParametersHelper.Builder().AddParameter("stateId", stateId));
        }

        private void CloseClicked(object sender, EventArgs e)
        {
            Navigation.PopModalAsync();
        }

        private void ToolbarItem_Clicked(object sender, EventArgs e)
        {
            Navigation.PopModalAsync();
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();
            ViewModel.Search = searchText;
            await ViewModel.OnAppearing();
        }

        private void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // A null selection would otherwise raise the event with no sector and close the page.
            if (e.SelectedItem == null)
            {
                return;
            }
            // The as cast yields null if the selected item is not a Sector.
            OnSectorSelected?.Invoke(this, e.SelectedItem as Sector);
            Navigation.PopModalAsync();
        }
    }
}
