/*
 * Describes the checkout reply and the nested shipping and payment records it contains.
 * CheckoutResponse extends CartBaseResponse, so it also has the cart item shortcuts. It adds a
 * balance, payment details, three parallel groups of items and shipping rates prefixed d1, d2 and
 * d4, a d1 timeslot and an address. Only the d1 group uses the detailed ShippingRateDto; d2 and d4
 * use the lighter ZoneShippingRateDto.
 */
using Newtonsoft.Json;
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Core.Services.Request;

namespace AppShopingCart.Core.Services.Response
{
    /// <summary>
    /// Every field, identifiers included, is a string, so any ids are kept as text and are not
    /// parsed here.
    /// </summary>
    public class ShippingRateDto
    {
        [JsonProperty("formpaymentId")]
        public string FormPaymentId { get; set; }

        [JsonProperty("shippingrateId")]
        public string ShippingrateId { get; set; }

        [JsonProperty("shipping_type")]
        public string ShippingType { get; set; }

        [JsonProperty("shipping_rate")]
        public string ShippingRate { get; set; }

        [JsonProperty("locationId")]
        public string LocationId { get; set; }

        [JsonProperty("location")]
        public string Location { get; set; }

        [JsonProperty("location_address")]
        public string LocationAddress { get; set; }

        [JsonProperty("pickupId")]
        public string PickupId { get; set; }

        [JsonProperty("pickup_tag")]
        public string PickupTag { get; set; }

        [JsonProperty("pickup_name")]
        public string PickupName { get; set; }

        [JsonProperty("addressId")]
        public string AddressId { get; set; }

        [JsonProperty("address_tag")]
        public string AddressTag { get; set; }

        [JsonProperty("sector")]
        public string Sector { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

    }

    /// <summary>
    /// The key "shippingrateid" is all lowercase here, unlike "shippingrateId" in ShippingRateDto;
    /// each class matches only its own spelling.
    /// </summary>
    public class ZoneShippingRateDto
    {
        [JsonProperty("shippingrateid")]
        public string ShippingrateId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("icon")]
        public string Icon { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// This is a string, not a bool, so callers compare its text rather than test a flag.
        /// </summary>
        [JsonProperty("by_default")]
        public string ByDefault { get; set; }
    }

    /// <summary>
    /// FormPaymentResponse also reads this type under "data"; the card fields are strings,
    /// including the masked number and the expiry.
    /// </summary>
    public class FormPaymentDto
    {
        [JsonProperty("formpaymentId")]
        public string FormpaymentId { get; set; }

        [JsonProperty("formpayment")]
        public string Formpayment { get; set; }

        [JsonProperty("fp_format")]
        public string FpFormat { get; set; }

        [JsonProperty("ccId")]
        public string CcId { get; set; }

        [JsonProperty("cc_type")]
        public string CcType { get; set; }

        [JsonProperty("cc_mask")]
        public string CcMask { get; set; }

        [JsonProperty("cc_exp")]
        public string CcExp { get; set; }

        [JsonProperty("confirmed")]
        public string Confirmed { get; set; }

    }

    public class CheckoutResponse : CartBaseResponse
    {
        /// <summary>
        /// The blank line between each attribute and its property does not detach the attribute; C#
        /// still applies it to the following property.
        /// </summary>
        [JsonProperty("base_img")]

        public string BaseImg { get; set; }

        [JsonProperty("balance")]

        public CartBalanceDto Balance { get; set; }

        [JsonProperty("form_payment")]

        public FormPaymentDto FormPayment { get; set; }

        [JsonProperty("d1_items")]

        public CartItemDto[] D1Items { get; set; }

        [JsonProperty("d2_items")]

        public CartItemDto[] D2Items { get; set; }

        [JsonProperty("d4_items")]

        public CartItemDto[] D4Items { get; set; }

        [JsonProperty("d1_shipping_rate")]

        public ShippingRateDto D1ShippingRate { get; set; }

        [JsonProperty("d2_shipping_rate")]

        public ZoneShippingRateDto D2ShippingRate { get; set; }

        [JsonProperty("d4_shipping_rate")]

        public ZoneShippingRateDto D4ShippingRate { get; set; }

        /// <summary>
        /// Reuses the request type TimeSlotRequest to read the timeslot from the reply.
        /// </summary>
        [JsonProperty("d1_timeslot")]

        public TimeSlotRequest D1Timeslot { get; set; }

        /// <summary>
        /// Shares AddressDto with AddressResponse and ProfileResponse.
        /// </summary>
        [JsonProperty("address")]
        public AddressDto Address { get; set; }

    }
}
