/*
 * A view model for a checkout screen. It loads a cart preview and the user's point balance into a
 * CheckoutObject, then merges the selections that Kart pushes on its observable streams (time
 * slot, card, shipping rate, pickup, home delivery) into that object or into its own properties.
 * From those values it builds a three-slot order and submits it. The Refresh handlers write into
 * CheckoutValue, so the preview load has to finish first; before that their writes throw and the
 * empty catch drops the error. Coupons go from a popup, through ApplyCouponCommand, to the server,
 * and then reload the whole preview.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services;
using AppShopingCart.Core.Services.Response;
using AppShopingCart.Messages;
using AppShopingCart.Resources;
using AppShopingCart.Utils;
using AppShopingCart.Validators;
using AppShopingCart.Views.Popups;
using FluentValidation.Results;
using Plugin.MaterialDesignControls;
using ReactiveUI;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;

namespace AppShopingCart.Shop
{
    public class CheckoutViewModel : BaseViewModel
    {
        private readonly ICartService _cartService;
        private readonly IAccountService _accountService;

        public ReactiveCommand<Unit, Unit> LoadCartPreviewCommand { get; set; }
        public ReactiveCommand<Unit, Unit> SubmitOrderCommand { get; set; }

        public ReactiveCommand<Unit, Unit> UpdateCouponCommand { get; set; }

        public ReactiveCommand<string, Unit> ApplyCouponCommand { get; set; }

        /// <summary>
        /// Set to true only after a preview load succeeds; a failed load leaves it as it was.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive] public bool loadPage { get; set; } = false;

        /// <summary>
        /// Null until the first successful load. Each reload replaces the instance, so earlier
        /// handler writes survive only as far as the new preview data carries them.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive] public CheckoutObject CheckoutValue { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive] public bool CompletedTimeSlot { get; set; } = false;

        /// <summary>
        /// Notes for the D1 order; Comments2 below is shared by the D2 and D4 orders.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive] public string Comments { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive] public string Comments2 { get; set; }

        /// <summary>
        /// Filled by RefreshHomeDelivery rather than from CheckoutValue, and used for both the D2
        /// and D4 orders.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive] public string AddressId { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive] public string Address { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive] public string cc_cvv { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive] public string cc_confirm_amount { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive] public string LoadingMessage { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive] public string CouponCode{ get; set; }

        public ReactiveCommand<Unit, Unit> ChangeAddressCommand { get; set; }

        [ReactiveUI.Fody.Helpers.Reactive] public bool Bydefault{ get; set; } = false;

        [ReactiveUI.Fody.Helpers.Reactive] public bool BydefaultD2 { get; set; } = false;

        [ReactiveUI.Fody.Helpers.Reactive] public bool BydefaultD4 { get; set; } = false;

        /// <summary>
        /// Set from the profile balance on each load and sent as Checkout.Point on submit.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive] public long Point { get; set; } = 0;

        [ReactiveUI.Fody.Helpers.Reactive] public long PointToShare { get; set; } = 0;

        /// <summary>
        /// Sent with the D1 order; PointD2 and PointD4 go with their own orders in the same way.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive] public long PointD1 { get; set; } = 0;

        [ReactiveUI.Fody.Helpers.Reactive] public long PointD2 { get; set; } = 0;

        [ReactiveUI.Fody.Helpers.Reactive] public long PointD4 { get; set; } = 0;

        [ReactiveUI.Fody.Helpers.Reactive] public long PointTotal { get; set; } = 0;

        /// <summary>
        /// When true, the whole cart must also pass CartValidator before submit; the constructor
        /// sets it to true.
        /// </summary>
        [ReactiveUI.Fody.Helpers.Reactive] public bool PaymentType { get; set; } = false;

        [ReactiveUI.Fody.Helpers.Reactive] public double PaymentOpacity { get; set; } = 0.0;

        public CheckoutViewModel(ICartService cartService, IAccountService accountservice)
        {
            this._cartService = cartService;
            this._accountService = accountservice;
            PaymentType = true;
            PaymentOpacity = 1.0;
            LoadCartPreviewCommand = ReactiveCommand.CreateFromTask(LoadCartPreviewTask);
            SubmitOrderCommand = ReactiveCommand.CreateFromTask(this.SubmitOrderTask);
            UpdateCouponCommand = ReactiveCommand.CreateFromTask(this.CaptureCuponTask);
            ApplyCouponCommand = ReactiveCommand.CreateFromTask<string>(this.ApplyCouponTask);
            ChangeAddressCommand = ReactiveCommand.CreateFromTask(ChangeAddressTask);

            Address = "No posee una dirección de envió asignada";

            // Nulls are filtered before DistinctUntilChanged, so the same value pushed twice
            // reaches the handler once, even if a null was pushed in between.
            Kart.CheckoutTimeSlot
                .Where(a => a != null)
                .DistinctUntilChanged()
                .Subscribe(RefreshTimeSlot);

            Kart.CheckoutCreditCart
                .Where(a => a != null)
                .DistinctUntilChanged()
                .Subscribe(RefreshCreditCart);

            Kart.CheckoutShippingRate
                .Where(a => a != null)
                .DistinctUntilChanged()
                .Subscribe(RefreshShippingRate);

            Kart.CheckoutShippingRatePickup
                .Where(a => a != null)
                .DistinctUntilChanged()
                .Subscribe(RefreshShippingRatePickup);

            Kart.CheckoutHomeDelivery
                .Where(a => a != null)
                .DistinctUntilChanged()
                .Subscribe(RefreshHomeDelivery);
        }


        private async Task ChangeAddressTask()
        {
        }

        /// <summary>
        /// Opens the coupon popup and hands it CuponUpdatedAction as the callback for the entered
        /// code.
        /// </summary>
        private async Task CaptureCuponTask() 
        {
            var page = new CaptureCouponPopup();
            page.CouponAdded = CuponUpdatedAction;
            
            await PopupNavigation.Instance.PushAsync(page, true);
        }

        /// <summary>
        /// Logs the coupon, then moves onto the main-thread scheduler before invoking the command.
        /// Blank codes are dropped, and InvokeCommand skips the code while a previous apply is
        /// still running, because the command cannot execute during that time.
        /// </summary>
        private void CuponUpdatedAction(string coupon)
        {
            FirebaseAnalytics.LogEvent("add_coupon", "coupon_id", coupon);

            Observable.Start(() => { }, RxApp.MainThreadScheduler)
                .Select(a => coupon)
                .Where(a => !string.IsNullOrWhiteSpace(a))
                .InvokeCommand(ApplyCouponCommand);
        }

        /// <summary>
        /// Loads the preview first and the points afterwards, so the points request starts only
        /// once the preview has returned. Any exception shows a generic toast, and loadPage keeps
        /// its old value.
        /// </summary>
        private async Task LoadCartPreviewTask(CancellationToken ct)
        {
            try
            {
                var data = await DoRun(() => _cartService.GetCartPreview(ct));
                var pointsTask = _accountService.GetProfilePoints(ct);
                var profilePoint = await DoRun(() => pointsTask);
                
                // PointToShare and Point both start from the same balance, for example a balance
                // of 250 sets both to 250.
                PointToShare= Point = profilePoint.Balance;

                CheckoutValue = new CheckoutObject(data);


                // Re-applies a time slot the server already holds, which sets CompletedTimeSlot
                // and clears Kart's pending slot.
                if (!string.IsNullOrEmpty(data.D1Timeslot.LocationslotId))
                {
                    RefreshTimeSlot(data.D1Timeslot);
                }

                loadPage = true;
                    return ;
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        /// <summary>
        /// Schedules the preview load on the main thread. ApplyCouponTask also calls it so that
        /// totals are refreshed after a coupon.
        /// </summary>
        public override void LoadOnce()
        {
            Observable.Start(() => { }, RxApp.MainThreadScheduler)
                .InvokeCommand(LoadCartPreviewCommand);
        }

        public override async Task OnAppearing()
        {
            await base.OnAppearing();
        }

        protected override void OnNavigatedTo(Parameters parameters)
        {
            base.OnNavigatedTo(parameters);
        }

        /// <summary>
        /// Builds a Checkout whose Orders list always holds three entries in the fixed order D1,
        /// D2, D4. A disabled distribution gets an empty CheckoutOrder, so positions stay stable;
        /// with only D2 enabled the list is [empty, D2, empty]. The first failed validation shows
        /// an alert and stops the submit, and a null CheckoutValue ends in the generic toast.
        /// </summary>
        private async Task SubmitOrderTask(CancellationToken ct)
        {
            try
            {
                LoadingMessage = AppResources.payment_loading_message;
                CheckoutOrder Order;

                var cart = new Checkout
                {
                    Point= Point,
                    FormPaymentId = CheckoutValue.FormPaymentId,
                    Payment = new CheckoutPayment
                    {
                        CreditCartId = CheckoutValue.ccId,
                        CreditCartCVV = CheckoutValue.cc_cvv,
                        CreditCartConfirmAmount = CheckoutValue.cc_confirm_amount,
                        CreditCartConfirmed = CheckoutValue.cc_confirmed
                    },
                    Orders = new List<CheckoutOrder>()
                };

                //add order D1
                if (CheckoutValue.Distributionid1)
                {
                    // D1 takes its shipping type, location, pickup, address and slot from
                    // CheckoutValue, as set by the preview and by RefreshShippingRate and
                    // RefreshTimeSlot.
                    Order = new CheckoutOrder
                    {
                        Item = true,
                        ShippingRateType = CheckoutValue.ShippingRateType,
                        LocationId = CheckoutValue.LocationId,
                        ShippingRateId = CheckoutValue.ShippingRateId,
                        AddressId = CheckoutValue.AddressId,
                        PickupId = CheckoutValue.PickupId,
                        LocationSlotId =CheckoutValue.LocationslotId,
                        Notes =Comments ?? "",
                        PointD1 = PointD1

                    };


                    ValidationResult results = new CartOrderValidator().Validate(Order);
                    if (!results.IsValid)
                    {
                        await Dialog.ShowAlertAsync("Campos Requeridos", results.Errors.Required(), CancellationToken.None);
                        return;
                    }

                    cart.Orders.Add(Order);
                }
                else
                {
                    cart.Orders.Add(new CheckoutOrder());
                }

                //add order D2
                if (CheckoutValue.Distributionid2)
                {
                    // D2 is always home delivery ("HD"), with the checkout's HD rate id and the
                    // view model's own AddressId from RefreshHomeDelivery.
                    Order = new CheckoutOrder
                    {
                        Item = true,
                        ShippingRateType = "HD",
                        ShippingRateId = CheckoutValue.Checkout.HDShippingRateId,
                        AddressId = AddressId,
                        Notes =Comments2 ?? "",
                        PointD2= PointD2
                    };


                    ValidationResult results = new CartOrderValidator().Validate(Order);
                    if (!results.IsValid)
                    {
                        await Dialog.ShowAlertAsync("Campos Requeridos", results.Errors.Required(), CancellationToken.None);
                        return;
                    }

                    cart.Orders.Add(Order);
                }
                else
                {
                    cart.Orders.Add(new CheckoutOrder());
                }

                //add order D4
                if (CheckoutValue.Distributionid4)
                {
                    // D4 is built the same way as D2 and shares the same address and Comments2.
                    Order = new CheckoutOrder
                    {
                        Item = true,
                        ShippingRateType = "HD",
                        ShippingRateId = CheckoutValue.Checkout.HDShippingRateId,
                        AddressId = AddressId,
                        Notes = Comments2 ?? "",
                        PointD4= PointD4
                    };
                    ValidationResult results = new CartOrderValidator().Validate(Order);
                    if (!results.IsValid)
                    {
                        await Dialog.ShowAlertAsync("Campos Requeridos", results.Errors.Required(), CancellationToken.None);
                        return;
                    }

                    cart.Orders.Add(Order);
                }
                else
                {
                    cart.Orders.Add(new CheckoutOrder());
                }

                if (PaymentType)
                {
                    ValidationResult results = new CartValidator().Validate(cart);
                    if (!results.IsValid)
                    {
                        await Dialog.ShowAlertAsync("Campos Requeridos", results.Errors.Required(), CancellationToken.None);
                        return;
                    }
                }

                // The order counts as placed only when TransactionCode is non-empty; an empty code
                // ends the method with no message.
                var response = await DoRun<SubmitOrderResponse>(() => _cartService.SubmitOrder(ct, cart));
                if (!string.IsNullOrEmpty(response.TransactionCode))
                {
                    // Sets the cart amount to zero before publishing the success message on the
                    // bus.
                    await Kart.RefreshCartAmount(0);
                    this.SendToBus(this, new OrderPaidSuccessfully(response.TransactionCode));
                }
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }


        /// <summary>
        /// Copies the slot date (upper-cased when present), the range and the id. A null
        /// TimeslotRange or a null CheckoutValue throws before CompletedTimeSlot is set and before
        /// the Kart slot is cleared, and the error is dropped.
        /// </summary>
        private void RefreshTimeSlot(TimeSlot ts)
        {
            try
            {
                CheckoutValue.TimeSlotDate = ts.DateSlot?.ToUpper();
                CheckoutValue.TimeSlotTime = ts.TimeslotRange.ToUpper();
                CheckoutValue.LocationslotId= ts.LocationslotId;
                CompletedTimeSlot = true;
                Kart.ClearTimeSlot();
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// CompletedPayment is true only when the card has no id, and InputConfirmed is true for a
        /// card with an id that is not yet confirmed. For example, id "7" with Confirmed false
        /// gives false and true, while an empty id gives true and false.
        /// </summary>
        private void RefreshCreditCart(CreditCard cc)
        {
            try
            {
                CheckoutValue.ccId = cc.Id;
                CheckoutValue.cc_type = cc.Type;
                CheckoutValue.cc_mask = cc.Number;
                CheckoutValue.cc_exp = cc.Expiration;
                CheckoutValue.cc_confirmed = cc.Confirmed;
                CheckoutValue.cc_cvv = cc.CVV;
                CheckoutValue.DisplayCCType = cc.Type;
                CheckoutValue.CompletedPayment = string.IsNullOrEmpty(cc.Id);
                CheckoutValue.InputConfirmed = !string.IsNullOrEmpty(cc.Id) && !cc.Confirmed;
                Kart.ClearCreditCart();
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Copies every shipping field, then derives the display fields from the type. For "P",
        /// DeliveryTag is PickupTag, Delivery is LocationName and DeliveryAddress is
        /// LocationAddress. For any other type they are AddressTag, "" and AddressName. A null type
        /// throws after the first fields were copied, which leaves a partial update.
        /// </summary>
        private void RefreshShippingRate(ShippingRateCurrent src)
        {
            try
            {
                CheckoutValue.ShippingRateId = src.ShippingRateId;
                CheckoutValue.ShippingRate = src.ShippingRate;
                CheckoutValue.ShippingRateType = src.ShippingRateType;
                CheckoutValue.PickupId = src.PickupId;
                CheckoutValue.PickupTag = src.PickupTag;
                CheckoutValue.Pickup = src.Pickup;


                CheckoutValue.AddressId = src.AddressId;
                CheckoutValue.AddressTag = src.AddressTag;
                CheckoutValue.ShippingAddress = src.AddressName;
                CheckoutValue.AddressSector = src.AddressSector;
                CheckoutValue.LocationId = src.LocationId;
                CheckoutValue.Location = src.LocationName;
                CheckoutValue.LocationAddress = src.LocationAddress;

                CheckoutValue.DeliveryTag= src.ShippingRateType.Equals("P")?src.PickupTag:src.AddressTag;
                CheckoutValue.Delivery = src.ShippingRateType.Equals("P") ? src.LocationName : "";
                CheckoutValue.DeliveryAddress = src.ShippingRateType.Equals("P") ? src.LocationAddress : src.AddressName;

                Kart.ClearShippingRate();

                // Observable.Start runs the server update at once on a background scheduler and is
                // not awaited, so a failure there never reaches this catch.
                Observable.Start(async () =>
                {
                    await DoRun(() =>
                        _cartService.ChangeShippingRate(src.LocationId, src.PickupId,
                            src.AddressId, src.ShippingRateType, CancellationToken.None));
                });
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Updates only the pickup fields. It then sends the server the location, address and type
        /// that CheckoutValue already holds, together with the new pickup.
        /// </summary>
        private void RefreshShippingRatePickup(ShippingRateCurrent src)
        {
            try
            {
                CheckoutValue.PickupId = src.PickupId;
                CheckoutValue.PickupTag = src.PickupTag;
                CheckoutValue.Pickup = src.Pickup;
                Kart.ClearShippingRatePickup();

                Observable.Start(async () =>
                {
                    await DoRun(() =>
                        _cartService.ChangeShippingRate(CheckoutValue.LocationId, CheckoutValue.PickupId,
                            CheckoutValue.AddressId, CheckoutValue.ShippingRateType, CancellationToken.None));
                });
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Sets the view model's Address and AddressId, not CheckoutValue, so this choice reaches
        /// only the D2 and D4 orders. No server call is made.
        /// </summary>
        private void RefreshHomeDelivery(ShippingRateCurrent src)
        {
            try
            {
                Address = src.AddressName;
                AddressId= src.AddressId;
                Kart.ClearHomeDelivery();
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// CouponCode is stored before the request, so it keeps the entered code even when the
        /// apply fails.
        /// </summary>
        private async Task ApplyCouponTask(string coupon, CancellationToken ct)
        {
            CouponCode = coupon;

            try
            {
                var response = await DoRun(() => _cartService.ApplyCoupon(ct, coupon));

                // The response may be null here, in which case the toast gets a null message.
                Dialog.ShowToast(response?.Message);

                this.LoadOnce();
            }
            catch (Exception ex)
            {
                // Unlike the other paths, which show a generic toast, this shows the exception's
                // own message in an alert.
                Dialog.ShowAlert(AppResources.title_site ,ex.Message);
            }
        }

    }
}
