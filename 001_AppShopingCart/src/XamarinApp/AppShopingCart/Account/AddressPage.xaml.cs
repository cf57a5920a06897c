/*
 * Lets the user edit or create an address in a Xamarin.Forms page backed by an AddressViewModel
 * from the Splat locator. The constructor with an address hands it to the view model as the
 * starting value. Whenever the view model's AddressSelected stream emits, the page pops itself.
 * Focusing the neighborhood entry with a state selected opens a modal sector picker, and the
 * picked sector is written back to the view model.
 */
using Splat;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Utils;
using AppShopingCart.Views;
using System;
using System.Reactive.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressPage : ContentPage, IPage
    {
        /// <summary>
        /// Picker opened from the neighborhood entry, kept so its OnSectorSelected handler can be
        /// detached after a pick.
        /// </summary>
        private SelectSectorPage selectNeighborhoodPage;
        private bool _shouldNavigate = false;
        /// <summary>
        /// Holds the view model's AddressSelected stream so callers can observe the chosen address;
        /// each emission also pops this page.
        /// </summary>
        public IObservable<Address> AddressUpdatedObservable { get; set; }
        public AddressViewModel ViewModel { get; private set; }
        public AddressPage()
        {
            ViewModel = Splat.Locator.Current.GetService<AddressViewModel>();
            InitializeComponent();
            BindingContext = ViewModel;
            ViewModel.NavigateTo();
            AddressUpdatedObservable = ViewModel.AddressSelected;
            AddressUpdatedObservable.Subscribe(c => DismissPage());
        }


        public AddressPage(Address address)
        {
            ViewModel = Splat.Locator.Current.GetService<AddressViewModel>();
            InitializeComponent();
            BindingContext = ViewModel;
            // The address goes in under the "CurrentAddress" key, so the view model starts from it
            // rather than empty.
            var param = ParametersHelper.Builder().AddParameter("CurrentAddress", address);
            ViewModel.NavigateTo(param);
            AddressUpdatedObservable = ViewModel.AddressSelected;
            AddressUpdatedObservable.Subscribe(c => DismissPage());
        }

        private void Entry_TextChanged(object sender, TextChangedEventArgs e)
        {
            e.NewTextValue.Trim();
        }

        private void Page_OnSectorSelected(object sender, Core.Models.Setting.Sector e)
        {
            _shouldNavigate = false;
            // Detaching here stops an earlier picker from still writing into the view model once a
            // later focus creates a new one.
            RemoveHandlers();
            ViewModel.SelectedNeighborhood = e;
        }

        private void RemoveHandlers()
        {
            if (selectNeighborhoodPage != null)
            {
                selectNeighborhoodPage.OnSectorSelected -= Page_OnSectorSelected;
            }
        }

        private void Neighborhood_Entry_Focused(object sender, FocusEventArgs e)
        {
            _shouldNavigate = true;
            // With no state selected, stateId is null and no picker opens, because sectors are
            // listed per state.
            string stateId = (states.SelectedItem as Core.Models.Setting.State)?.Id;
            if (_shouldNavigate && !string.IsNullOrEmpty(stateId))
            {
                selectNeighborhoodPage = new SelectSectorPage(string.Empty, stateId);
                selectNeighborhoodPage.OnSectorSelected += Page_OnSectorSelected;
                // Clears the old neighborhood text before the picker supplies a new one.
                ViewModel.Neighborhood = string.Empty;
                (sender as Entry)?.Unfocus();
                Navigation.PushModalAsync(new KartNavigationPage(selectNeighborhoodPage));                                
            }
        }


        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Lets the view model load or refresh its data each time the page is shown.
            await ViewModel?.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();            
        }

        private void DismissPage()
        {
            // Shared by the AddressSelected subscription and the toolbar button, so both leave the
            // page the same way.
            Navigation.PopAsync();
        }

        private void ToolbarItem_Clicked(object sender, EventArgs e)
        {
            DismissPage();
        }
    }
}
