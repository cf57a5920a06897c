/*
 * Wraps a CartCheckout record in a ReactiveUI object whose properties raise change notifications,
 * so bindings can observe them. The constructor first wires two derived read-only values, a
 * formatted time slot and an express flag, which then follow their source properties for the
 * object's lifetime. When a record is given, its values are copied once into the reactive
 * properties, and a few display values are computed from the shipping type and card fields. Later
 * edits to the properties are not written back to the stored record.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using AppShopingCart.Core.Models.Cart;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;


namespace AppShopingCart.Shop
{
    public class CheckoutObject : BaseObject
    {
        /// <summary>
        /// Filled through the out argument in the constructor and kept current from TimeSlotDate
        /// and TimeSlotTime.
        /// </summary>
        ObservableAsPropertyHelper<string> timeSlotFormatted;
        /// <summary>
        /// Filled through the out argument in the constructor and kept current from
        /// ShippingRateType.
        /// </summary>
        ObservableAsPropertyHelper<bool> isExpress;

        /// <summary>
        /// The record passed to the constructor; null when the parameterless constructor is used.
        /// </summary>
        public CartCheckout Checkout { get; set; }

        [Reactive] public bool Distributionid1 { get; set; }

        [Reactive] public bool Distributionid2 { get; set; }

        [Reactive] public bool Distributionid4 { get; set; }

        [Reactive] public string FormPaymentId { get; set; }

        [Reactive] public string FormPayment { get; set; }

        [Reactive] public string ccId { get; set; }

        [Reactive] public string cc_type { get; set; }

        [Reactive] public string cc_mask { get; set; }

        [Reactive] public string cc_exp { get; set; }

        [Reactive] public bool cc_confirmed { get; set; }

        [Reactive] public string cc_cvv { get; set; }

        [Reactive] public string cc_confirm_amount { get; set; }

        [Reactive] public string ShippingRateId { get; set; }

        [Reactive] public string ShippingRate { get; set; }

        [Reactive] public string ShippingRateType { get; set; }

        [Reactive] public string PickupId { get; set; }

        [Reactive] public string PickupTag { get; set; }

        [Reactive] public string Pickup { get; set; }

        [Reactive] public string AddressTag { get; set; }

        [Reactive] public string ShippingAddress { get; set; }

        [Reactive] public string AddressSector { get; set; }

        [Reactive] public string AddressId { get; set; }

        [Reactive] public string LocationId { get; set; }

        [Reactive] public string Location { get; set; }

        [Reactive] public string LocationAddress { get; set; }

        [Reactive] public decimal Amount { get; set; }

        [Reactive] public string TimeSlotTime { get; set; }

        [Reactive] public string TimeSlotDate { get; set; }

        [Reactive] public string LocationslotId { get; set; }

        public string TimeSlotFormatted => timeSlotFormatted.Value;

        [Reactive] public string DeliveryTag { get; set; }

        [Reactive] public string Delivery { get; set; }

        [Reactive] public string DeliveryAddress { get; set; }

        [Reactive] public string DisplayCCType { get; set; }

        [Reactive] public bool CompletedPayment { get; set; }

        [Reactive] public bool InputConfirmed { get; set; }

        [Reactive] public decimal Discount { get; set; }

        [Reactive] public decimal Taxes { get; set; }

        [Reactive] public decimal Shipping { get; set; }

        /// <summary>
        /// The setter is private, and within this class it is only assigned from the record in the
        /// constructor.
        /// </summary>
        [Reactive] public AppShopingCart.Core.Models.Cart.ShippingRate D1ShippingRate { get; private set; }

        [Reactive] public ZoneShippingRate D2ZoneShippingRate { get; set; }

        [Reactive] public ZoneShippingRate D4ZoneShippingRate { get; set; }

        public bool IsExpress => isExpress.Value;

        /// <summary>
        /// Gives an object whose derived values are still wired but whose other properties keep
        /// their defaults.
        /// </summary>
        public CheckoutObject() : this(null)
        {
        }

        public CheckoutObject(CartCheckout dto)
        {
            // Joins date and time with one space, so date D and time T give "D T". With both null,
            // the result is a single space.
            this.WhenAnyValue(a => a.TimeSlotDate, a => a.TimeSlotTime, (date, time) => $"{date} {time}")
                .ToProperty(this, x => x.TimeSlotFormatted, out timeSlotFormatted, string.Empty);

            // Express means the trimmed type equals DE ignoring case, so " de " counts as express;
            // a null type gives false.
            this.WhenAnyValue(a => a.ShippingRateType)
                .Select(x => string.Equals(x?.Trim(), "DE", StringComparison.InvariantCultureIgnoreCase))
                .ToProperty(this, x => x.IsExpress, out isExpress, initialValue: false);

            // The derived values are set up before this return so that they work for both
            // constructors.
            if (dto == null)
                return;

            // cc_cvv, cc_confirm_amount, TimeSlotDate, TimeSlotTime and LocationslotId are not
            // taken from the record and keep their defaults.
            Checkout = dto;
            Distributionid1 = dto.Distributionid1;
            Distributionid2 = dto.Distributionid2;
            Distributionid4 = dto.Distributionid4;
            Amount = dto.Amount;

            FormPaymentId = dto.FormPaymentId;
            FormPayment = dto.FormPayment;
            ccId = dto.CCId;
            cc_type = dto.CCType;
            cc_mask = dto.CCMask;
            cc_exp = dto.CCExp;
            cc_confirmed = dto.CCIsConfirmed;

            ShippingRateId = dto.ShippingRateId;
            ShippingRate = dto.ShippingRate;
            ShippingRateType = dto.ShippingRateType;
            PickupId = dto.PickupId;
            PickupTag = dto.PickupTag;
            Pickup = dto.Pickup;
            AddressTag = dto.AddressTag;
            ShippingAddress = dto.ShippingAddress;
            AddressSector = dto.AddressSector;
            AddressId = dto.AddressId;
            LocationId = dto.LocationId;
            Location = dto.Location;
            LocationAddress = dto.LocationAddress;
            Discount = dto.Discount;
            Shipping = dto.Shipping;
            Taxes = dto.Taxes;

            // These "P" checks are exact and case-sensitive, unlike the IsExpress test. "P" takes
            // the pickup tag, location and location address; anything else, even "p" or null,
            // takes the address tag, an empty Delivery and the address sector.
            DeliveryTag = "P".Equals(dto.ShippingRateType) ? dto.PickupTag : dto.AddressTag;
            Delivery = "P".Equals(dto.ShippingRateType) ? dto.Location : "";
            DeliveryAddress = "P".Equals(dto.ShippingRateType) ? dto.LocationAddress : dto.AddressSector;

            // A null CCType yields "icon_cc_.png".
            DisplayCCType = "icon_cc_" + dto.CCType + ".png";
            // A missing card id counts as completed, while InputConfirmed needs an id that is not
            // yet confirmed. The two are therefore never both true, and both are false for a
            // confirmed card.
            CompletedPayment = string.IsNullOrEmpty(dto.CCId);
            InputConfirmed = !string.IsNullOrEmpty(dto.CCId) && !dto.CCIsConfirmed;

            D1ShippingRate = dto.D1ShippingRate;
            D2ZoneShippingRate = dto.D2ZoneShippingRate;
            D4ZoneShippingRate = dto.D4ZoneShippingRate;
        }
    }
}
