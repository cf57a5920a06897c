/*
 * Maps one row of an order list from JSON. Status flags such as AllowCancel, AllowModify, Billed,
 * BuyAgain, Delivered and IsCompleted stay raw strings, so callers compare their text. Only
 * Amount, read from "total_amount", is a decimal, and Newtonsoft.Json throws on a null or
 * non-numeric value there.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class OrderSummaryDto
    {
        [JsonProperty("allow_cancel")]
        public string AllowCancel { get; set; }

        [JsonProperty("allow_modify")]
        public string AllowModify { get; set; }

        [JsonProperty("billed")]
        public string Billed { get; set; }

        [JsonProperty("buy_again")]
        public string BuyAgain { get; set; }

        [JsonProperty("codigo")]
        public string OrderNumber { get; set; }

        [JsonProperty("currency_code")]
        public string Currency_code { get; set; }

        [JsonProperty("delivered")]
        public string Delivered { get; set; }

        /// <summary>
        /// "finished" fills IsCompleted.
        /// </summary>
        [JsonProperty("finished")]
        public string IsCompleted { get; set; }

        [JsonProperty("ncf")]
        public string Ncf { get; set; }

        [JsonProperty("order_date")]
        public string OrderDate { get; set; }

        /// <summary>
        /// "orderkey" fills OrderId, while "codigo" fills OrderNumber, so the two hold separate
        /// values.
        /// </summary>
        [JsonProperty("orderkey")]
        public string OrderId { get; set; }

        [JsonProperty("payment")]
        public string Payment { get; set; }

        [JsonProperty("shippingrate")]
        public string ShippingRate { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("status_code")]
        public string StatusCode { get; set; }

        [JsonProperty("timeslot")]
        public string Timeslot { get; set; }

        [JsonProperty("tipo_cf")]
        public string TipoCF { get; set; }

        [JsonProperty("total_amount")]
        public decimal Amount { get; set; }
    }
}
