/*
 * Deserializes a balance reply: BalanceResponse wraps one BalanceDto under "balance", and
 * BalanceDto in turn nests a DtoCheckin under "checkin". Counts are ints and money fields are
 * decimals, while the shipping rate fields stay strings as sent.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class BalanceResponse : BaseResponse
    {
        [JsonProperty("balance")]
        public BalanceDto Balance { get; set; }
    }

    public class BalanceDto
    { 
        
        [JsonProperty("notifications")]
        public int Notifications { get; set; }

        [JsonProperty("items")]
        public int Items { get; set; }

        [JsonProperty("amount")]
        public decimal Amount { get; set; }

        /// <summary>
        /// Decimal fields stay 0 when their key is absent, since nothing else sets them.
        /// </summary>
        [JsonProperty("minimum_order")]
        public decimal MinimumOrder { get; set; }

        [JsonProperty("shipping_cost")]
        public decimal ShippingCost { get; set; }

        [JsonProperty("order_discount")]
        public decimal OrderDiscount { get; set; }

        [JsonProperty("order_amount")]
        public decimal OrderAmount { get; set; }

        [JsonProperty("tax_amount")]
        public decimal TaxAmount { get; set; }

        [JsonProperty("shipping_rate")]
        public string ShippingRate { get; set; }

        [JsonProperty("shipping_rate_tag")]
        public string ShippingRateTag { get; set; }

        [JsonProperty("checkin")]
        public DtoCheckin Checkin { get; set; }

    }

    public class DtoCheckin
    {
        /// <summary>
        /// JSON key "codigo" binds to Order_code; the property name does not match the key.
        /// </summary>
        [JsonProperty("codigo")]
        public string Order_code { get; set; }

        [JsonProperty("whatsapp_call")]
        public string Whatsapp_call { get; set; }

    }
}
