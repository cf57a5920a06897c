/*
 * Loads the store list from the store service when the page is navigated to and exposes it through
 * two bound collections and a selected store. OnNavigatedTo starts LoadStoresTask, which empties
 * the collections, awaits the service call through DoRun, maps each returned store into a list
 * item and a map location, and selects the first one. Any exception in that sequence ends in a
 * generic error toast.
 */
namespace AppShopingCart.Tools
{
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using AppShopingCart.Core.Extensions;
    using AppShopingCart.Resources;
    using AppShopingCart.Utils;
    using AppShopingCart.Views.Stores;
    using System.Collections.Generic;
    using AppShopingCart.Core.Services.Interface;
    using AppShopingCart.Core.Models.Stores;
    using ReactiveUI;

    public class OurStoresViewModel : BaseViewModel
    {
        private readonly IStoreService _storeService;

        public OurStoresViewModel(IStoreService storeService)
        {
            Stores = new CustomObservableCollection<StoreViewObject>();
            StoreLocations = new CustomObservableCollection<LocationViewObject>();

            _storeService = storeService;
        }

        public CustomObservableCollection<StoreViewObject> Stores { get; }

        private CustomObservableCollection<LocationViewObject> _storeLocations;

        public CustomObservableCollection<LocationViewObject> StoreLocations {
            get => _storeLocations;
            set => this.RaiseAndSetIfChanged(ref _storeLocations, value);
        }

        private StoreViewObject _selectedStore;

        public StoreViewObject SelectedStore {
            get => _selectedStore;
            set => this.RaiseAndSetIfChanged(ref _selectedStore, value);
        }

        private async Task LoadStoresTask(CancellationToken ct)
        {
            try
            {
                // Both collections are cleared before the await, so a failed load leaves them
                // empty rather than showing the previous results.
                Stores.Clear();
                StoreLocations.Clear();

                var getStoresTask = _storeService.GetOurStoresAsync(ct);

                var ourStores = await DoRun(() => getStoresTask);

                var stores = ourStores.Safe().Select(StoreViewObject.FromLocation).ToList();
                var mapLocation = ourStores.Safe().Select(LocationViewObject.FromLocation).ToList();

                Stores.AddRange(stores);

                // The location collection is replaced rather than filled in place, so the property
                // setter raises a change notification for the new instance.
                StoreLocations = new CustomObservableCollection<LocationViewObject>(mapLocation);

                // When there are no stores, FirstOrDefault yields null, so the selection is
                // cleared.
                SelectedStore = stores.FirstOrDefault();
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);

                return;
            }
        }

        protected override async void OnNavigatedTo(Parameters parameters)
        {
            base.OnNavigatedTo(parameters);

            await LoadStoresTask(CancellationToken.None);
        }

        /// <summary>
        /// A null, empty or whitespace message falls back to the generic error text.
        /// </summary>
        public void ShowErrorMessage(string message = null)
        {
            Dialog.ShowToast(string.IsNullOrWhiteSpace(message) ? AppResources.error_msj : message);
        }
    }
}
