/*
 * View model for a popup that lists pickup locations and lets the user choose one. Each time the
 * popup appears it fetches shipping rates from the cart service. It turns the pickup entries into
 * selectable items, marking the one whose id matches the PickupId navigation parameter, or the
 * first item if none match. Selection changes only update the shared currentPickupId and the item
 * flags. Saving relies on the rates kept by an earlier load: it records the chosen pickup in Kart
 * and pushes it to ShippingRateSelected subscribers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services;
using AppShopingCart.Resources;
using AppShopingCart.Shop;
using AppShopingCart.Utils;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Rg.Plugins.Popup.Contracts;
using System.Reactive.Subjects;

namespace AppShopingCart.Views.Popups
{
    public class ListContactsPopupViewmodel : BaseViewModel
    {
        /// <summary>
        /// Selected pickup id: seeded from navigation, reset to the first item on load when nothing
        /// matches, and changed by taps.
        /// </summary>
        string currentPickupId;
        /// <summary>
        /// Emits each confirmed pickup choice; outside code subscribes only through
        /// ShippingRateSelected.
        /// </summary>
        private Subject<ShippingRateCurrent> _ShippingRateSelectedSubject;
        private readonly ICartService _cartService;
        /// <summary>
        /// Result of the last load; the save step reads both its ShippingRates and Pickup lists.
        /// </summary>
        CartShippingRate _sr;

        [Reactive]
        public CustomObservableCollection<SelectItemObject> ListContacts { get; set; }



        public ReactiveCommand<Unit, Unit> SavePickupCommand { get; set; }
        public ReactiveCommand<Unit, Unit> LoadCommand { get; set; }
        public ReactiveCommand<SelectItemObject, Unit> ContactSelectedCommand { get; set; }

        public IObservable<ShippingRateCurrent> ShippingRateSelected => _ShippingRateSelectedSubject.AsObservable();

        public ListContactsPopupViewmodel(ICartService cartService)
        {
            _cartService = cartService;
            _ShippingRateSelectedSubject = new Subject<ShippingRateCurrent>();
            ListContacts = new CustomObservableCollection<SelectItemObject>();
            SavePickupCommand = ReactiveCommand.CreateFromTask(SavePickupTask);
            LoadCommand = ReactiveCommand.CreateFromTask(LoadTask);
            ContactSelectedCommand = ReactiveCommand.Create<SelectItemObject>(ContactSelectedObservable);
        }
    

        protected override void OnNavigatedTo(Parameters parameters)
        {
            // Defaults to an empty string when the parameter is absent.
            currentPickupId = ParametersHelper.Get<string>(parameters, "PickupId", "");
        }

        async Task LoadTask(CancellationToken ct)
        {
            try
            {
                ShowLoading = true;

                _sr = await DoRun(() => _cartService.GetShippingRates(ct));

                // Cleared before filling, because the load runs on every appearance and would
                // otherwise duplicate items.
                ListContacts.Clear();

                //Poner la de current
                var lstSegment = _sr.Pickup.Select(l => new SelectItemObject
                {
                    Id = l.Id,
                    DisplayName = l.Tag,
                    DisplayDesc = l.DisplayName,                    
                    IsSelected=l.Id.Equals(currentPickupId)
                }).ToList(); 

                // For example, with three pickups and none matching currentPickupId, the first one
                // is flagged and its id becomes current, so a save without any tap still has a
                // pickup.
                if(lstSegment.Count > 0)
                {
                    if (!lstSegment.Any(a => a.IsSelected))
                    {
                        lstSegment.First().IsSelected = true;
                        currentPickupId = lstSegment.First().Id;
                    }
                }
                ListContacts.AddRange(lstSegment);
            }
            catch
            {
                // Any failure while fetching or mapping ends in the generic error toast.
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        void ContactSelectedObservable(SelectItemObject ItemObject)
        {
            try
            {
                // Tapping the item that is already selected changes nothing.
                if (currentPickupId!=ItemObject?.Id)
                {
                    currentPickupId = ItemObject.Id;

                    // Clears the old flag before setting the new one, so one item stays flagged.
                    ListContacts.FirstOrDefault(a => a.IsSelected).IsSelected = false;
                    ListContacts.FirstOrDefault(a => a.Id.Equals(currentPickupId)).IsSelected = true;
                }
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }
  


        async Task SavePickupTask(CancellationToken ct)
        {
            try
            {
                // Looks for the rate whose type is "P"; without it, an alert is shown and nothing
                // is emitted.
                var ShippingPickup = _sr.ShippingRates.FirstOrDefault(x => x.ShippingRateType.Equals("P"));
                var Pickup = _sr.Pickup.FirstOrDefault(x => x.Id.Equals(currentPickupId));

                if (ShippingPickup == null)
                {
                    Dialog.ShowAlert(AppResources.title_site,"Debe seleccionar un tienda de pickup");
                    return;
                }

                // Built from the pickup entry matching currentPickupId.
                var currentShippingRateselected = new ShippingRateCurrent
                {
                    PickupId = currentPickupId,
                    Pickup=Pickup.DisplayName,
                    PickupTag = Pickup.Tag,                  
                };

                // The choice is stored in Kart first and only then pushed to subscribers.
                Kart.SelectedShippingRatePickup(currentShippingRateselected);
                _ShippingRateSelectedSubject.OnNext(currentShippingRateselected);
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }
        public override async Task OnAppearing()
        {
            await base.OnAppearing();
            // Reloads the list on every appearance, with no cancellation.
            await LoadTask(CancellationToken.None);
        }
    }
}
