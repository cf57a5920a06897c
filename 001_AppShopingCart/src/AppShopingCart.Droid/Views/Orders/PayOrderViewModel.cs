/*
 * View model for paying a pending order with a stored credit card. LoadOnce feeds the OrderKey
 * captured in OnNavigatedTo into LoadOrderInformationCommand, which fetches the pending order from
 * the cart service and fills the card list, the selected card, the order and its balance.
 * CreditCardSelectedCommand keeps the cards' IsSelected flags in step with SelectedCreditCard.
 * PayOrderCommand posts the payment with the chosen card and CVV, then announces success on the
 * bus. Time slots published by Kart are copied into the loaded Order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Order;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services;
using AppShopingCart.Extensions;
using AppShopingCart.Messages;
using AppShopingCart.Models;
using AppShopingCart.Resources;
using AppShopingCart.Shop;
using AppShopingCart.Utils;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace AppShopingCart.Views.Orders
{
    public class PayOrderViewModel : BaseViewModel
    {
        readonly ICartService _cartService;

        #region Properties

        [Reactive] public bool IsLoading { get; set; }
        [Reactive] public CustomObservableCollection<CreditCardItemObject> MyCreditCards { get; set; } = new CustomObservableCollection<CreditCardItemObject>();
        [Reactive] public CreditCardItemObject SelectedCreditCard { get; set; }
        [Reactive] public string CreditCardCVV { get; set; }
        [Reactive] public OrderBalance OrderBalance { get; set; }
        [Reactive] public OrderObject Order { get; set; }
        [Reactive] public bool HasBackButton { get; set; }
        #endregion

        public string OrderKey { get; private set; }

        #region Commands
        public ReactiveCommand<Unit, Unit> PayOrderCommand { get; private set; }
        public ReactiveCommand<Unit, Unit> LoadCreditCardsCommand { get; private set; }
        public ReactiveCommand<string, Unit> LoadOrderInformationCommand { get; private set; }
        public ReactiveCommand<CreditCardItemObject, Unit> CreditCardSelectedCommand { get; set; }
        #endregion

        public PayOrderViewModel(ICartService cartService)
        {
            ShowLoading = true;
            _cartService = cartService;

            // Enables payment only for a CVV that is at least three characters long and not all
            // whitespace: "12" keeps the command disabled, "123" enables it, and "   " stays
            // disabled.
            var isValidObs = this.WhenAnyValue(x => x.CreditCardCVV)
                        .Select(a => !string.IsNullOrWhiteSpace(a) && a.Length >= 3);

            PayOrderCommand = ReactiveCommand.CreateFromTask(PayOrderTask, isValidObs);
            CreditCardSelectedCommand = ReactiveCommand.Create<CreditCardItemObject>(ItemSelectedTask);

            LoadOrderInformationCommand = ReactiveCommand.CreateFromTask<string, Unit>(LoadOrderTask);

            // Only non-null slots reach RefreshTimeSlot, and a slot equal to the previous one is
            // skipped.
            Kart.CheckoutTimeSlot
                .Where(a => a != null)
                .DistinctUntilChanged()
                .Subscribe(RefreshTimeSlot);
        }

        /// <summary>
        /// Copies the slot into Order in upper case, then clears it from Kart. Any exception, such
        /// as Order not being loaded yet, is swallowed before ClearTimeSlot runs, so Kart keeps the
        /// slot.
        /// </summary>
        private void RefreshTimeSlot(TimeSlot ts)
        {
            try
            {
                Order.TimeslotDate = ts.DateSlot.ToUpper();
                Order.Timeslot = ts.TimeslotRange.ToUpper();

                Order.LocationSlotId = ts.LocationslotId;
                // LocationId gets the same slot id as LocationSlotId because LocationId is the
                // value PayOrderTask sends, encoded, to the service.
                Order.LocationId = ts.LocationslotId;

                Kart.ClearTimeSlot();
            }
            catch { }
        }

        async Task PayOrderTask(CancellationToken ct)
        {
            // The command's enable rule checks only the CVV, so the card is checked here and the
            // method returns after the alert without calling the service.
            if (SelectedCreditCard == null)
            {
                await Dialog.ShowAlertAsync("Tarjeta de Credito", "Debe seleccionar una tarjeta de credito para continuar.");
                return;
            }

            try
            {
                var task = _cartService.PostOrderPending(OrderKey, SelectedCreditCard?.Id, CreditCardCVV, Order.LocationId.Encoded(), ct);
                var response = await this.DoRun(() => task);
                // A null response ends the method silently; only a non-null one publishes
                // OrderPaidSuccessfully with the same OrderKey.
                if (response == null) return;

                this.SendToBus(this, new OrderPaidSuccessfully(OrderKey));
            }
            catch (Exception e)
            {
                // Every failure is logged and shown as a generic toast, so the exception never
                // reaches the command.
                Console.WriteLine($"[{nameof(PayOrderViewModel)}.{nameof(PayOrderTask)}()] App Crashed: {e}");
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        /// <summary>
        /// Does nothing when the tapped card already is the selection. Otherwise it sets
        /// SelectedCreditCard. If the card is in MyCreditCards, it moves the flag: with A flagged
        /// and B tapped, A's IsSelected becomes false and B's true.
        /// </summary>
        void ItemSelectedTask(CreditCardItemObject itemObject)
        {
            string selectedCreditCardId = itemObject?.Id;
            if (SelectedCreditCard?.Id != selectedCreditCardId)
            {
                SelectedCreditCard = itemObject;
                if (MyCreditCards.FirstOrDefault(a => a.Id.Equals(selectedCreditCardId)) != null)
                {
                    MyCreditCards.FirstOrDefault(a => a.IsSelected).IsSelected = false;

                    MyCreditCards.FirstOrDefault(a => a.Id.Equals(selectedCreditCardId)).IsSelected = true;
                }
            }
        }

        protected override void OnNavigatedTo(Parameters parameters)
        {
            // Missing parameters leave OrderKey null and HasBackButton false.
            OrderKey = ParametersHelper.Get<string>(parameters, "OrderKeyParam", null);
            HasBackButton = ParametersHelper.Get(parameters, "HasBackButtonParamKey", false);
        }

        async Task<Unit> LoadOrderTask(string orderKey, CancellationToken ct)
        {
            try
            {
                IsLoading = true;

                var task = _cartService.GetOrderPending(orderKey, ct);
                var response = await this.DoRun(() => task);
                if (response != null)
                {
                    List<CreditCardItemObject> creditCards = response.CreditCards.Safe().Select(a =>
                    {
                        return a.ToCreditCardItem();
                    }).ToList();

                    MyCreditCards.Clear();
                    MyCreditCards.AddRange(creditCards.Safe());

                    // The first card is preselected and flagged so payment can proceed without a
                    // tap; an empty list leaves SelectedCreditCard null.
                    CreditCardItemObject firstCard = creditCards.FirstOrDefault();
                    if (firstCard != null)
                    {
                        firstCard.IsSelected = true;
                    }
                    SelectedCreditCard = firstCard;
                    // Order and OrderBalance are replaced with new objects rather than updated in
                    // place.
                    Order = new OrderObject(response.Order.ToOrder());
                    OrderBalance = new OrderBalance(response.Balance);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"[{nameof(PayOrderViewModel)}.{nameof(LoadOrderTask)}()] App Crashed: {e}");
                Dialog.ShowToast(AppResources.error_msj);
            }
            finally
            {
                // Runs after success, a null response or an exception, so the loading state always
                // ends.
                IsLoading = false;
            }
            return Unit.Default;
        }

        public override void LoadOnce()
        {
            // Emits once on the main thread scheduler and reads OrderKey only at that moment, so
            // the command loads the key set by OnNavigatedTo.
            Observable.Start(() => { }, RxApp.MainThreadScheduler).Select(a => OrderKey).InvokeCommand(LoadOrderInformationCommand);
        }
    }
}
