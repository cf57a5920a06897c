/*
 * Lets the user pick one of their saved addresses for home delivery and publishes the choice. Each
 * time the page appears, it fetches the account's addresses and the cart's shipping rates, turns
 * the addresses into selectable items, and marks the one matching currentAddressId, or the first
 * one if none match. Tapping an item moves the single selected flag and updates currentAddressId.
 * Saving looks that id up in the stored shipping-rate addresses, records the result in Kart and
 * pushes it to ShippingRateSelected. Errors in each step are caught and shown as a toast.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Subjects;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services;
using AppShopingCart.Core.ViewModels;
using ReactiveUI.Fody.Helpers;
using ReactiveUI;
using AppShopingCart.Resources;
using System.Threading;
using System.Threading.Tasks;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;

namespace AppShopingCart.Shop
{
    public class SelectAddressViewModel: BaseViewModel
    {
        readonly IAccountService _accountService;
        readonly ICartService _cartService;

        /// <summary>
        /// Shipping rates from the most recent load; saving reads its address list, so a save needs
        /// a completed load first.
        /// </summary>
        CartShippingRate _sr;
        public ReactiveCommand<Unit, Unit> LoadCommand { get; set; }
        public ReactiveCommand<Address, Unit> ItemSelectedCommand { get; set; }


        /// <summary>
        /// Id of the chosen address, set by loading or tapping and read by saving.
        /// </summary>
        [Reactive] public string currentAddressId { get; set; }

        [Reactive] public CustomObservableCollection<SelectItemObject> ListAddresses { get; set; } = new CustomObservableCollection<SelectItemObject>();
        public ReactiveCommand<SelectItemObject, Unit> AddressSelectedCommand { get; set; }
        public ReactiveCommand<Unit, Unit> SaveDeliveryCommand { get; set; }


        /// <summary>
        /// Emits each saved rate; consumers see it only through ShippingRateSelected, so they
        /// cannot push values themselves.
        /// </summary>
        Subject<ShippingRateCurrent> _ShippingRateSelectedSubject;

        public IObservable<ShippingRateCurrent> ShippingRateSelected => _ShippingRateSelectedSubject.AsObservable();

        public SelectAddressViewModel(IAccountService accountService, ICartService cartService)
        {
            _accountService = accountService;
            _cartService = cartService;
            _ShippingRateSelectedSubject = new Subject<ShippingRateCurrent>();
            LoadCommand = ReactiveCommand.CreateFromTask(LoadTask);
            AddressSelectedCommand = ReactiveCommand.Create<SelectItemObject>(AddressdSelectedObservable);
            SaveDeliveryCommand = ReactiveCommand.CreateFromTask(SaveDeliveryTask);
        }

        public override void LoadOnce()
        {
            base.LoadOnce();
        }

        public override async Task OnAppearing()
        {
            await base.OnAppearing();
            // Reloads on every appearance, so the list reflects addresses added since the last
            // visit.
            await LoadTask(CancellationToken.None);
        }

        async Task LoadTask(CancellationToken ct)
        {
            try
            {
                // The address request starts here and is awaited through DoRun; shipping rates are
                // requested only after it completes.
                var addressesTask = _accountService.GetMyAddresses(ct);
                var addresses = await DoRun(() => addressesTask);
                _sr = await DoRun(() => _cartService.GetShippingRates(ct));


                // Each address becomes an available item, selected only when its id equals
                // currentAddressId; with ids A and B and currentAddressId B, only B is marked.
                var ListaFormateada = addresses?.Safe().Select(l => new SelectItemObject()
                {
                    Id = l.AddressId,
                    DisplayName = l.Tag,
                    DisplayDesc = l.DisplayAddress,
                    IsSelected = l.AddressId.Equals(currentAddressId),
                    MsjUnavailable = "Sin cobertura",
                    IsAvailable = true
                }).ToList();


                ListAddresses.Clear();

                // When nothing matches, as when currentAddressId is still null, the first item is
                // selected and its id stored, so a non-empty list always has a chosen address.
                if (!ListaFormateada.Any(a => a.IsSelected == true) && ListaFormateada.Count>0)
                {
                    ListaFormateada.First().IsSelected = true;
                    currentAddressId = ListaFormateada.First().Id;
                }

                ListAddresses.AddRange(ListaFormateada);
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        void AddressdSelectedObservable(SelectItemObject ItemObject) {
            try
            {
                // Tapping the already chosen item changes nothing.
                if (currentAddressId != ItemObject?.Id)
                {
                    currentAddressId = ItemObject.Id;

                    // The previous flag is cleared before the new one is set, so only one item
                    // shows as selected.
                    var LastSelected = ListAddresses.FirstOrDefault(a => a.IsSelected == true);
                    LastSelected.IsSelected = false;

                    var currentSelected = ListAddresses.FirstOrDefault(a => a.Id.Equals(currentAddressId));

                    currentSelected.IsSelected = true;

                }
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        async Task SaveDeliveryTask(CancellationToken ct)
        {
            try
            {
                // The id is looked up among the shipping-rate addresses rather than the displayed
                // items, so both sources must use the same ids.
                var myAddress = _sr.Address.FirstOrDefault(x => x.AddressId.Equals(currentAddressId));

                var rate = new ShippingRateCurrent
                {
                    AddressId = myAddress.AddressId,
                    AddressName = myAddress.DisplayAddress
                };


                // The cart is updated before subscribers are notified.
                Kart.SelectedHomeDelivery(rate);
                _ShippingRateSelectedSubject.OnNext(rate);
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }



     /// <summary>
     /// Matches a shipping-rate address against the currently chosen id.
     /// </summary>
     private bool AddressSelected(ShippingRateAddress x)
        {
            return x.AddressId.Equals(currentAddressId);
        }
    }
}
