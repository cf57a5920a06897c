/*
 * Describes the cart reply: KartResponse extends CartBaseResponse with a notification count, a
 * base image URL, cart items and a CartBalanceDto, and exposes Amount as an unserialized shortcut
 * into that balance. CartBalanceDto is also used by CheckoutResponse and UpdateKartResponse.
 */
using Newtonsoft.Json;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Services.Response
{
    public class KartResponse : CartBaseResponse
    {
        [JsonProperty("notifications")]
        public int Notifications { get; set; }

        [JsonProperty("balance")]
        public CartBalanceDto CartBalance { get; set; }

        [JsonProperty("base_img")]
        public string BaseImageUrl { get; set; }

        [JsonProperty("items")]
        public CartItemDto[] CartItems { get; set; }

        /// <summary>
        /// Returns 0 when "balance" is missing; for a balance whose amount is 125.50 it returns
        /// 125.50.
        /// </summary>
        [JsonIgnore]
        public decimal Amount
        {
            get
            {
                return CartBalance?.Amount ?? decimal.Zero;
            }
        }
    }

    public class CartBalanceDto
    {
        [JsonProperty("items")]
        public int Items { get; set; }

        /// <summary>
        /// JSON key "volumen" binds to Volume.
        /// </summary>
        [JsonProperty("volumen")]
        public int Volume { get; set; }

        [JsonProperty("minimum_order")]
        public decimal MinimumOrder { get; set; }

        [JsonProperty("shipping_cost")]
        public decimal ShippingCost { get; set; }

        /// <summary>
        /// This is an int, so a reply lacking "couponId" leaves it at 0.
        /// </summary>
        [JsonProperty("couponId")]
        public int CouponId { get; set; }

        [JsonProperty("order_discount")]
        public decimal OrderDiscount { get; set; }

        /// <summary>
        /// Kept separate from OrderDiscount; nothing here derives one from the other.
        /// </summary>
        [JsonProperty("percent_discount")]
        public decimal PercentageDiscount { get; set; }

        [JsonProperty("discount_description")]
        public string DiscountDescription { get; set; }

        [JsonProperty("order_amount")]
        public decimal OrderAmount { get; set; }

        [JsonProperty("tax_amount")]
        public decimal TaxAmount { get; set; }

        [JsonProperty("amount")]
        public decimal Amount { get; set; }
    }
}
