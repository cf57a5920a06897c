/*
 * Loads the user's saved addresses, lets one be marked as the delivery address, and saves that
 * choice to the cart as a delivery shipping rate. On appearing, a delayed one-shot observable runs
 * LoadAddressesCommand on the main thread; the load fills ListAddresses and makes the default
 * address current. AddressSelectedCommand moves the IsSelected flag to the tapped item and updates
 * CurrentAddressId. SaveDeliveryCommand turns CurrentAddressId back into a full address from the
 * last load, sends the rate to the cart service, then passes it to Kart and to
 * ShippingRateSelected subscribers.
 */
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Models.Exceptions;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services;
using AppShopingCart.Core.Services.Response;
using AppShopingCart.Extensions;
using AppShopingCart.Resources;
using AppShopingCart.Shop;
using AppShopingCart.Utils;
using AppShoppingCart.Models;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace AppShopingCart.Views.Stores
{
    public  class DeliverySelectorViewModel : BaseViewModel
    {
        #region Services
        private readonly IAccountService _accountService;
        private readonly ICartService _cartService;
        #endregion

        #region Commands
        public ReactiveCommand<Unit, Unit> LoadAddressesCommand { get; private set; }
        public ReactiveCommand<SelectItemObject, Unit> AddressSelectedCommand { get; private set; }
        public ReactiveCommand<Unit, Unit> SaveDeliveryCommand { get; private set; }

        #endregion
        #region Subjects
        /// <summary>
        /// Backing subject for ShippingRateSelected; it is exposed only through AsObservable, so
        /// outside code can subscribe but cannot push values.
        /// </summary>
        readonly Subject<ShippingRateCurrent> _shippingRateSelectedSubject = new Subject<ShippingRateCurrent>();
        #endregion
        #region Observable
               
        [Reactive]
        public CustomObservableCollection<SelectItemObject> ListAddresses { get; set; }
        public IObservable<ShippingRateCurrent> ShippingRateSelected => _shippingRateSelectedSubject.AsObservable();

        #endregion
        #region Atributtes
        [Reactive]
        public string CurrentAddressId { get; set; }
        /// <summary>
        /// Holds the full addresses from the last load; SaveDelivery reads it to find the Address
        /// that matches CurrentAddressId.
        /// </summary>
        [Reactive]
        public IEnumerable<Address> _addresses { get; set; }




        #endregion

        public DeliverySelectorViewModel(IAccountService accountService, ICartService cartService)
        {
            ListAddresses = new CustomObservableCollection<SelectItemObject>();
            LoadAddressesCommand = ReactiveCommand.CreateFromTask(LoadAddressesTask);
            AddressSelectedCommand = ReactiveCommand.Create<SelectItemObject>(AddressdSelectedObservable);
            SaveDeliveryCommand = ReactiveCommand.CreateFromTask(SaveDelivery);

            _accountService = accountService;
            _cartService = cartService;
        }

        protected override void OnNavigatedTo(Utils.Parameters parameters)
        {
            base.OnNavigatedTo(parameters);
        }
        public async override Task OnAppearing()
        {
            await base.OnAppearing();

            // Start emits a single value at once, and Throttle passes it on after 600 ms of quiet,
            // so the load runs once after a short delay and on the main thread.
            Observable
            .Start(() => { })
            .Throttle(TimeSpan.FromMilliseconds(600))
            .ObserveOn(RxApp.MainThreadScheduler)
            .InvokeCommand(this, vm => vm.LoadAddressesCommand);
        }
        async Task LoadAddressesTask(CancellationToken ct)
        {
            // Clearing first keeps repeated appearances from adding the same addresses again.
            ListAddresses.Clear();
            _addresses = await DoRun<IEnumerable<Address>>(() => _accountService.GetMyAddresses(ct));
            ListAddresses.AddRange(_addresses.Select(a => a.ToSelectItemObject()));
            // The first address with IsDefault true becomes current; if none is default,
            // CurrentAddressId becomes null and saving will ask the user to choose one.
            CurrentAddressId = _addresses.Where(x => x.IsDefault.Equals(true)).FirstOrDefault()?.AddressId;
        }

        private void AddressdSelectedObservable(SelectItemObject ItemObject)
        {
            try
            {
                // Tapping the item that is already current changes nothing.
                if (CurrentAddressId != ItemObject?.Id)
                {
                    CurrentAddressId = ItemObject.Id;

                    // Keeps a single item marked: the old selection is cleared before the new one
                    // is set.
                    var previusItemSelected = ListAddresses.FirstOrDefault(a => a.IsSelected);

                    if (previusItemSelected != null)
                        previusItemSelected.IsSelected = false;

                    ListAddresses.FirstOrDefault(a => a.Id.Equals(CurrentAddressId)).IsSelected = true;
                }
               
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }


        private async Task SaveDelivery()
        {
            try
            {
                // With no address chosen, the user sees an alert and nothing is sent to the cart.
                if (string.IsNullOrEmpty(CurrentAddressId))
                {
                    Dialog.ShowAlert(AppResources.title_site, "Debes seleccionar una dirección para el delivery");
                    return;
                }

                var address = _addresses.Where(x => x.AddressId.Equals(CurrentAddressId)).FirstOrDefault();

                // Address fields come from the chosen Address, while location, rate id, rate name
                // and type "D" are fixed values; PickupId is left unset.
                var src = new ShippingRateCurrent()
                {
                    AddressId = address.AddressId,
                    AddressTag = address.Tag,
                    AddressName = address.DisplayAddress,
                    AddressSector = address.Sector,
                    LocationId = AppShoppingCart.Models.Constants.DefaultLocationId,
                    ShippingRateId = "bf340d1d423c380536d220f1938de4e5",
                    ShippingRate = "Delivery",
                    ShippingRateType = "D"
                };

                // If this await throws, the Kart update and the notification below are skipped and
                // the catch shows the error toast.
                await DoRun<BaseResponse>(() => _cartService.ChangeShippingRate(src.LocationId, src.PickupId, src.AddressId, src.ShippingRateType, CancellationToken.None));

                Kart.SelectedShippingRate(src);
                // Subscribers get the same object that was passed to Kart.
                _shippingRateSelectedSubject.OnNext(src);                              
               
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
            
        }
       
    }
}
