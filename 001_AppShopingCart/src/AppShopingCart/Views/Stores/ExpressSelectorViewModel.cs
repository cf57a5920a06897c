/*
 * Lets the user pick one of their saved addresses as the delivery destination and publish it as
 * the cart's shipping rate. On appearing, the addresses are fetched and mirrored into a selectable
 * list, and a current address id is chosen: the default address, or else the selected item.
 * Tapping an item moves the selection flag and updates that id. Saving looks up the matching
 * address, sends the change to the cart service, updates Kart and pushes the result to
 * ShippingRateSelected subscribers. A failure in loading, selecting or saving is reported with a
 * toast.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services;
using AppShopingCart.Core.ViewModels;
using AppShopingCart.Extensions;
using AppShopingCart.Resources;
using AppShopingCart.Shop;
using AppShoppingCart.Models;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace AppShopingCart.Views.Stores
{
    public class ExpressSelectorViewModel : BaseViewModel
    {
        readonly ICartService _cartService;
        readonly IAccountService _accountService;
        
        /// <summary>
        /// Id of the address that saving will use; set by LoadTask and by item selection, and
        /// compared against item Ids.
        /// </summary>
        string _currentAddressId;
        
        [Reactive] public CustomObservableCollection<SelectItemObject> ExpressAddresses { get; set; }
        
        /// <summary>
        /// Subject behind ShippingRateSelected; it emits only after the cart service call in
        /// SaveExpress completes without throwing.
        /// </summary>
        readonly Subject<ShippingRateCurrent> _shippingRateSelectedSubject;

        public ReactiveCommand<Unit, Unit> SaveExpressCommand { get; }
        public ReactiveCommand<SelectItemObject, Unit> ExpressAddressSelectedCommand { get; }
        
        [Reactive] public IEnumerable<Address> _addresses { get; set; }
        
        public IObservable<ShippingRateCurrent> ShippingRateSelected => _shippingRateSelectedSubject.AsObservable();


        public ExpressSelectorViewModel(ICartService cartService, IAccountService accountService)
        {
            _shippingRateSelectedSubject = new Subject<ShippingRateCurrent>();
            ExpressAddresses = new CustomObservableCollection<SelectItemObject>();
            // Starts empty so SaveExpress can query it before any load has finished.
            _addresses = Enumerable.Empty<Address>();
            
            _cartService = cartService;
            _accountService = accountService;
            SaveExpressCommand = ReactiveCommand.CreateFromTask(SaveExpress);
            ExpressAddressSelectedCommand = ReactiveCommand.Create<SelectItemObject>(AddressdSelectedObservable);
        }
        
        public override async Task OnAppearing()
        {
            await base.OnAppearing();
            await LoadTask(CancellationToken.None);
        }
        
        private async Task LoadTask(CancellationToken ct)
        {
            try
            {
                _addresses = await DoRun(()=> _accountService.GetMyAddresses(ct));
                // Clearing before adding keeps repeated OnAppearing calls from duplicating items.
                ExpressAddresses.Clear();
                
                ExpressAddresses.AddRange(_addresses.Safe().Select(a => a.ToSelectItemObject()));
                
                // Ensures at least one item is marked selected when the list isn't empty; for
                // example, three addresses with none selected leave the first one selected.
                if(ExpressAddresses.Count > 0)
                    if (!ExpressAddresses.Any(a => a.IsSelected)) ExpressAddresses.First().IsSelected = true;
                // The default address wins over the list selection; if no address is default, or
                // its id is empty, the id falls back to the first selected item's Id.
                _currentAddressId = _addresses.Where(x => x.IsDefault.Equals(true)).FirstOrDefault()?.AddressId;
                if (string.IsNullOrEmpty(_currentAddressId))
                    _currentAddressId = ExpressAddresses.FirstOrDefault(a => a.IsSelected)?.Id;
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }
        
        private void AddressdSelectedObservable(SelectItemObject ItemObject){
            try
            {
                // Tapping the already current address does nothing, so the selection flags stay as
                // they are.
                if (_currentAddressId != ItemObject?.Id)
                {
                    _currentAddressId = ItemObject.Id;
                    // The old flag is cleared before the new one is set, so the old and new items
                    // are not both left marked.
                    var previousSelected = ExpressAddresses.FirstOrDefault(a => a.IsSelected);
                    if (previousSelected != null) previousSelected.IsSelected = false;
                    ExpressAddresses.FirstOrDefault(a => a.Id.Equals(_currentAddressId)).IsSelected =
                        true;
                }
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        } 
        
        private async Task SaveExpress()
        {
            try
            {
                // Without a chosen address there is nothing to send, so an alert is shown and
                // nothing is saved.
                if(string.IsNullOrEmpty(_currentAddressId))
                {
                    Dialog.ShowAlert(AppResources.title_site, "Debes seleccionar una dirección para el delivery");
                    return;
                }

                var Address = _addresses.FirstOrDefault(x => x.AddressId.Equals(_currentAddressId));
                // Address fields are copied from the saved address, while the rate fields are
                // fixed to the delivery option and PickupId is left unset.
                var src = new ShippingRateCurrent()
                {
                    AddressId = Address.AddressId, 
                    AddressTag = Address.Tag,
                    AddressName = Address.DisplayAddress,
                    AddressSector = Address.Sector,
                    LocationId = AppShoppingCart.Models.Constants.DefaultLocationId,
                    ShippingRateId = "bf340d1d423c380536d220f1938de4e5",// Delivery
                    ShippingRate = "Delivery",
                    ShippingRateType = "DE"
                };
               
               // The cart service is updated first; Kart and subscribers see the new rate only if
               // this call succeeds, since an exception jumps straight to the toast.
               await DoRun(()=>_cartService.ChangeShippingRate(src.LocationId, src.PickupId, src.AddressId, src.ShippingRateType, CancellationToken.None));
               Kart.SelectedShippingRate(src);
               _shippingRateSelectedSubject.OnNext(src);
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }
    }
}
