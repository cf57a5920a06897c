/*
 * Lets the user pick a date slot and a time slot for the shipping rate and location passed at
 * navigation. On appearing it loads the date slots and selects the first one. Loading time slots
 * needs that date, then fills ListTimeSlots and preselects the first available slot.
 * TimeSlotSelectedCommand moves the selection only onto available slots, and saving hands the
 * chosen slot to Kart and then to TimeSlotSelected subscribers. Each step catches its own errors
 * and shows the same error toast instead of throwing.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services;
using AppShopingCart.Resources;
using AppShopingCart.Utils;
using System.Reactive;

namespace AppShopingCart.Shop
{
    #region SelectTimeSlot

    public class SelectTimeSlotViewModel : BaseViewModel
    {
        readonly IAccountService _accountService;
        private readonly ICartService _cartService;
        /// <summary>
        /// Hot subject behind TimeSlotSelected: a subscriber only sees saves made after it
        /// subscribes.
        /// </summary>
        private Subject<TimeSlot> _TimeSlotSelectedSubject;

        /// <summary>
        /// Id of the selected time slot; it is set by the preselection in UpdateTimeSlots or by
        /// ItemSelectedTask, and read by SaveTask to find the slot to save.
        /// </summary>
        [Reactive]
        public string currentLocationslotId { get; set; }
        [Reactive]
        public int dateSlotSelectedIndex { get; set; }
        [Reactive]
        public GenericItem dateSlotSelectedItem { get; set; }

        #region Time Slot Selected
        public IObservable<TimeSlot> TimeSlotSelected => _TimeSlotSelectedSubject.AsObservable();
        #endregion
        public ReactiveCommand<Unit, Unit> LoadTimeSlotCommand { get; set; }

        #region LoadSearch command


        public ReactiveCommand<Unit, Unit> LoadDateSlotCommand { get; set; }
        [Reactive]
        public CustomObservableCollection<GenericItem> ListDateSlots { get; set; }
        #endregion
        [Reactive]
        public CustomObservableCollection<SelectItemObject> ListTimeSlots { get; set; }
        #region TimeSlotSelectedCommand command

        public ReactiveCommand<SelectItemObject, Unit> TimeSlotSelectedCommand { get; set; }
        #endregion

        #region SaveTimeSlotCommand command

        public ReactiveCommand<Unit, Unit> SaveTimeSlotCommand { get; set; }
        #endregion
        string ShippingRateId { get; set; }
        string LocationId { get; set; }

        public SelectTimeSlotViewModel(IAccountService accountService, ICartService cartService)
        {
            _accountService = accountService;
            _cartService = cartService;
            _TimeSlotSelectedSubject = new Subject<TimeSlot>();
            ListDateSlots = new CustomObservableCollection<GenericItem>();
            ListTimeSlots = new CustomObservableCollection<SelectItemObject>();
            LoadTimeSlotCommand = ReactiveCommand.CreateFromTask(LoadTimeSlotTask);
            LoadDateSlotCommand = ReactiveCommand.CreateFromTask(LoadDateSlotTask);
            TimeSlotSelectedCommand = ReactiveCommand.Create<SelectItemObject>(ItemSelectedTask);
            SaveTimeSlotCommand = ReactiveCommand.Create(SaveTask);
        }


        /// <summary>
        /// Returns early when the given slot is already current; an unavailable slot leaves the
        /// selection unchanged.
        /// </summary>
        void ItemSelectedTask(SelectItemObject ItemObject)
        {
            try
            {
                if (currentLocationslotId == ItemObject?.Id)
                    return;

                if (ListTimeSlots.FirstOrDefault(a => a.Id.Equals(ItemObject.Id)).IsAvailable)
                {
                    currentLocationslotId = ItemObject.Id;
                    // Clears the previous selection before marking the new one, keeping a single
                    // selected slot. It expects a slot to be selected already, as UpdateTimeSlots
                    // arranges whenever any slot is available.
                    ListTimeSlots.FirstOrDefault(a => a.IsSelected).IsSelected = false;
                    ListTimeSlots.FirstOrDefault(a => a.Id.Equals(currentLocationslotId)).IsSelected = true;
                }
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        /// <summary>
        /// Needs both a selected date and a current slot id present in ListTimeSlots; if either is
        /// missing, the access throws, the toast appears, and nothing is saved or emitted.
        /// </summary>
        void SaveTask()
        {
            try
            {
                var info = ListTimeSlots.FirstOrDefault(a => a.Id.Equals(currentLocationslotId));
                TimeSlot item = new TimeSlot()
                {
                    DateSlot = dateSlotSelectedItem.Name,
                    LocationslotId = info.Id,
                    TimeslotRange = info.DisplayName,
                };

                // Kart is updated before subscribers are told, so an exception from Kart stops the
                // emission.
                Kart.SelectedTimeSlot(item);
                _TimeSlotSelectedSubject.OnNext(item);
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }
        protected override void OnNavigatedTo(Parameters parameters)
        {
            // Both ids default to an empty string when absent and are passed as is to the cart
            // service calls.
            ShippingRateId = parameters.Get<string>("ShippingRateId", "");
            LocationId = parameters.Get<string>("LocationId", "");
        }

        public override async Task OnAppearing()
        {
            await base.OnAppearing();

            // Called directly with no cancellation token, so every appearance reloads the date
            // slots and nothing cancels that load.
            await LoadDateSlotTask(CancellationToken.None);
        }

        async Task LoadTimeSlotTask(CancellationToken ct)
        {
            try
            {
                // Cleared before fetching, so the list stays empty if the request fails.
                // dateSlotSelectedItem must already be set; if it is null, the Id access throws
                // and the toast is shown.
                ListTimeSlots.Clear();

                var task = _cartService.GetTimeSlots(
                    ShippingRateId,
                    dateSlotSelectedItem.Id,
                    LocationId,
                    ct);
                var availableBookings = await DoRun(() => task);

                UpdateTimeSlots(availableBookings);
            }
            catch (Exception)
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        async Task LoadDateSlotTask(CancellationToken ct)
        {
            try
            {
                ListDateSlots.Clear();

                var pSlot = await DoRun(() => _cartService.GetDateSlots(ShippingRateId, LocationId, ct));

                var items = pSlot.DateSlots.Select(a => new GenericItem()
                {
                    Id = a.DateId,
                    Name = a.Text,
                }).ToArray();

                ListDateSlots.AddRange(items);

                // With no date slots, the previous dateSlotSelectedItem is kept. Otherwise the
                // first date becomes a new GenericItem with the same Id and Name, a separate
                // object from the one in ListDateSlots.
                if (items.Length > 0)
                {
                    GenericItem item = items[0];
                    dateSlotSelectedItem = new GenericItem()
                    {
                        Id = item.Id,
                        Name = item.Name,
                    };
                }

            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }
        void UpdateTimeSlots(IEnumerable<TimeSlot> timeSlots)
        {
            ListTimeSlots.Clear();
            var items = timeSlots.Safe().Select(x => new SelectItemObject
            {
                Id = x.LocationslotId,
                DisplayName = x.TimeslotRange,
                DisplayDesc = string.Empty,
                IsAvailable = x.Available,
                MsjUnavailable = "Agotado"
            }).ToArray();

            // Mapped items are newly built, so this finds a selection only if SelectItemObject
            // starts out selected. Otherwise the first available slot is selected and its id
            // recorded: with A unavailable and B and C available, B is chosen. If none is
            // available, currentLocationslotId keeps its earlier value.
            var TemSlotselected = items.Any(a => a.IsSelected);

            if (!TemSlotselected)
            {
                var firstTemSlot = items.FirstOrDefault(a => a.IsAvailable == true);
                if (firstTemSlot != null)
                {
                    firstTemSlot.IsSelected = true;
                    currentLocationslotId = firstTemSlot.Id;
                }
            }

            ListTimeSlots.AddRange(items);
        }
    }

    #endregion
}
