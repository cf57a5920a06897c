/*
 * A full order as shown or edited: numbers and tax receipt fields, shipping type and timeslot,
 * client and pickup person, store location, shipping address, balance and line items. Pickup and
 * shipping address fields sit together, and the class does not enforce which group is filled.
 */
using System;
using System.Collections.Generic;

namespace AppShopingCart.Core.Models.Order
{
    public class Order
    {
        public string tmpkey { get; set; }

        public string OrderNumber { get; set; }

        public string Ncf { get; set; }

        public string ShippingRateType { get; set; }

        public string Timeslot { get; set; }

        public string TimeslotDate { get; set; }

        /// <summary>
        /// AllowModify is a stored flag. Nothing here derives it from Status.
        /// </summary>
        public bool AllowModify { get; set; }

        public string TipoCF { get; set; }

        /// <summary>
        /// Nullable, so an order can have no date. Check HasValue before reading the value.
        /// </summary>
        public DateTime? Date { get; set; }

        public string ShippingRate { get; set; }

        public string ClientLastname { get; set; }

        public string ClientFirstname { get; set; }

        public string PickupLastname { get; set; }

        public string PickupFirstname { get; set; }

        public string PickupDocumentType { get; set; }

        public string PickupDocument { get; set; }

        public string LocationId { get; set; }

        public string Location { get; set; }

        public string LocationAddress { get; set; }

        public string LocationSlotId { get; set; }

        public string pickupId { get; set; }

        public string Status { get; set; }

        public string ShippingAddress2 { get; set; }

        public string ShippingAddress { get; set; }

        public string ShippingSector { get; set; }

        public string ShippingCountry { get; set; }

        public string ShippingState { get; set; }

        public string ShippingRatesId { get; set; }

        public string Currency_code { get; set; }

        /// <summary>
        /// Balance is a decimal here, whereas OrderBalance keeps its amounts as strings.
        /// </summary>
        public decimal Balance { get; set; }

        public string OrderId { get; set; }

        /// <summary>
        /// Never initialised here; it stays null until set.
        /// </summary>
        public IList<OrderItem> Items { get; set; }
    }
}
