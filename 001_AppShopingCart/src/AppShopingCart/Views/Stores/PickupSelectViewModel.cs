/*
 * Lets the user choose a store for pickup and saves that choice as the cart's shipping rate. Store
 * locations come from the store service and are projected into two bound collections. A store id
 * passed to StoreSelectedCommand is matched against the loaded stores to set the selection.
 * SavePickupLocation builds a pickup rate from the selection, updates the cart service, logs an
 * analytics event, records the rate in Kart and publishes it through ShippingRateSelected. Stores
 * must be loaded before a selection can be matched.
 */
using AppShopingCart.Base;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Models.Stores;
using AppShopingCart.Core.Services;
using AppShopingCart.Core.Services.Interface;
using AppShopingCart.Resources;
using AppShopingCart.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ReactiveUI.Fody.Helpers;
using ReactiveUI;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive;
using AppShopingCart.Core.OneSignal;
using AppShopingCart.Core;
using AppShopingCart.Core.Auth;

namespace AppShopingCart.Views.Stores
{

    public class PickupSelectViewModel : BaseViewModel
    {

        #region VAR

        readonly IStoreService _storeService;
        readonly ICartService _cartService;
        /// <summary>
        /// Only SavePickupLocation calls OnNext on this subject, once per successful save.
        /// </summary>
        readonly Subject<ShippingRateCurrent> _shippingRateSelectedSubject;

        #endregion

        #region PROPERTIES        

        /// <summary>
        /// Each load assigns a new collection instead of changing this one, and [Reactive] raises
        /// the change notification so bound views pick up the new instance.
        /// </summary>
        [Reactive]
        public CustomObservableCollection<StoreViewObject> Stores { get; set; }

        /// <summary>
        /// Built from the same service result as Stores, but as LocationViewObject items.
        /// </summary>
        [Reactive]
        public CustomObservableCollection<LocationViewObject> StorePickupLocations { get; set; }
        
        /// <summary>
        /// Null means no store is chosen, and SavePickupLocation refuses to save in that case.
        /// </summary>
        [Reactive]
        public StoreViewObject SelectedPickupAddress { get; set; }        

        [Reactive]
        public bool StoreSelectiondCompleted { get; set; }
        
        #endregion

        #region COMMANDS        

        public ReactiveCommand<Unit, Unit> LoadStoresCommand { get; private set; }

        public ReactiveCommand<string, Unit> StoreSelectedCommand { get; private set; }
        
        public ReactiveCommand<Unit, Unit> SavePickupLocationCommand { get; private set; }
        
        #endregion

        /// <summary>
        /// AsObservable hides the subject, so callers can subscribe but cannot push values.
        /// </summary>
        public IObservable<ShippingRateCurrent> ShippingRateSelected => _shippingRateSelectedSubject.AsObservable();

        public PickupSelectViewModel(IStoreService storeService, ICartService cartService)
        {
            _storeService = storeService;
            _cartService = cartService;
            _shippingRateSelectedSubject = new Subject<ShippingRateCurrent>();
            LoadStoresCommand = ReactiveCommand.CreateFromTask(LoadStoresTask);
            // Matches on LocationId. If Stores is not loaded yet or no store has that id, the
            // selection becomes null; for example, passing an id that is absent clears any earlier
            // choice.
            StoreSelectedCommand = ReactiveCommand.Create<string>(id => SelectedPickupAddress = Stores?.FirstOrDefault(s => s.LocationId == id));
            SavePickupLocationCommand = ReactiveCommand.CreateFromTask(SavePickupLocation);
            this.WhenAnyValue(x => x.SelectedPickupAddress).Subscribe(OnNewSelectedPickupAddress);
        }
        
        /// <summary>
        /// Reloads the stores on every navigation to this view model, with no cancellation.
        /// </summary>
        protected override async void OnNavigatedTo(Utils.Parameters parameters)
        {
            base.OnNavigatedTo(parameters);
            await LoadStoresTask(CancellationToken.None);
        }

        private async Task LoadStoresTask(CancellationToken ct)
        {
            try
            {
                // The service call starts here, and DoRun receives a lambda that returns this
                // already-started task.
                Task<IEnumerable<Location>> getStoresTask = _storeService.GetStoresAsync(ct);

                var items = await DoRun(() => getStoresTask);

                // Both lists are projected from items.Safe(), with one view object per element.
                var list = items.Safe().Select(StoreViewObject.FromLocation).ToList();
                var StoreLocations = items.Safe().Select(LocationViewObject.FromLocation).ToList();

                Stores = new CustomObservableCollection<StoreViewObject>(list);
                StorePickupLocations = new CustomObservableCollection<LocationViewObject>(StoreLocations);
            }
            catch { throw; }
        }
        
        private void OnNewSelectedPickupAddress(StoreViewObject obj)
        {
        }

        private async Task SavePickupLocation()
        {
            try
            {
                // Stops before anything is sent to the cart, so no rate is saved or published
                // without a store.
                if (SelectedPickupAddress == null)
                {
                    Dialog.ShowAlert(AppResources.title_site, "Debe seleccionar un tienda para pickup");
                    return;
                }

                // Location id, address and name come from the chosen store. The rate id, name and
                // type "P" are fixed values for pickup.
                ShippingRateCurrent shippingRateSelected = new ShippingRateCurrent()
                {
                    LocationId = SelectedPickupAddress.LocationId,
                    LocationAddress = SelectedPickupAddress.Address,
                    LocationName = SelectedPickupAddress.Name,
                    ShippingRateId = "d5c7a62068deec875d2aa4fcbb4128c6",
                    ShippingRate = "Pickup",
                    ShippingRateType = "P" 
                };

                // The cart is updated first. If this call throws, the catch shows a toast, and
                // analytics, Kart and subscribers are left untouched.
                await DoRun(() => _cartService.ChangeShippingRate(shippingRateSelected.LocationId, shippingRateSelected.PickupId, shippingRateSelected.AddressId, shippingRateSelected.ShippingRateType, CancellationToken.None));

                var parameters = new Dictionary<string, string>
                {
                    { "store_name", shippingRateSelected.LocationName },
                    { "delivery_type", shippingRateSelected.ShippingRateType }
                };

                // The event carries the store name and the delivery type, which is always "P"
                // here.
                FirebaseAnalytics.LogEvent("select_store", parameters);

                Kart.SelectedShippingRate(shippingRateSelected);
                // Subscribers are notified only after Kart already holds the new rate.
                _shippingRateSelectedSubject.OnNext(shippingRateSelected);

            }
            catch
            {
                // Any exception in the try block, including one from DoRun, ends here with a
                // generic message and nothing is published.
                Dialog.ShowToast(AppResources.error_msj);
            }
        }
    }

    /// <summary>
    /// A flat, view-facing copy of a Location, used for pickup store lists.
    /// </summary>
    public class StoreViewObject
    {
        public string LocationId { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public int PickupId { get; set; }

        public double Latitud { get; set; }
        public double Longitude { get; set; }
        public string WorkTime { get; set; }

        public string Phone { get; set; }

        public string Whatsapp { get; set; }

        /// <summary>
        /// Copies the fields one by one and renames some of them (Latitude to Latitud, Pickup to
        /// PickupId, WhatsApp to Whatsapp). A null location throws a NullReferenceException.
        /// </summary>
        public static StoreViewObject FromLocation(Location location)
        {
            return new StoreViewObject()
            {
                LocationId = location.LocationId,
                Name = location.Name,
                Address = location.Address,
                Latitud = location.Latitude,
                Longitude = location.Longitude,
                PickupId = location.Pickup,
                WorkTime = location.WorkTime,
                Phone = location.Phone,
                Whatsapp=location.WhatsApp
            };
        }
    }
}
