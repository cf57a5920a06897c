/*
 * Maps an order confirmation reply made of saved credit cards, the order and its balance
 * breakdown. OrderBalanceDto keeps every amount as a string, from shipping cost and discount to
 * tax and totals, so any arithmetic has to parse them first. OrdersResponseDto itself derives from
 * BaseResponse, so it also carries the base fields even when it is nested inside another response.
 */
using AppShopingCart.Core.Services.Dto;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class OrdersResponseDto:BaseResponse
    {
        [JsonProperty("creditcard")]
        public CreditCardDto[] CreditCards  { get; set; }
        [JsonProperty("balance")]
        public OrderBalanceDto Balance { get; set; }
        [JsonProperty("order")]
        public ConfirmationOrderDto Order { get; set; }
    }
    
    public class OrderBalanceDto
    {
        [JsonProperty("credit_note_amount")]
        
        public string CreditNoteAmount { get; set; }

        [JsonProperty("shipping_cost")]
        public string ShippingCost { get; set; }

        [JsonProperty("order_discount")]
        
        public string OrderDiscount { get; set; }

        /// <summary>
        /// Holds text describing the discount, not an amount.
        /// </summary>
        [JsonProperty("discount_description")]
        
        public string DiscountDescription { get; set; }

        [JsonProperty("tax_amount")]
        public string TaxAmount { get; set; }
        [JsonProperty("total_amount")]
        public string TotalAmount { get; set; }

        [JsonProperty("order_amount")]
        public string OrderAmount { get; set; }

        /// <summary>
        /// The inner JSON "balance" lands in CurrentAmount, while the outer "balance" key maps to
        /// this whole object.
        /// </summary>
        [JsonProperty("balance")]
        public string CurrentAmount { get; set; }

        /// <summary>
        /// Kept apart from TaxAmount; both stay strings and are never combined here.
        /// </summary>
        [JsonProperty("payment_balance_amount")]
        public string PaymentBalanceAmount { get; set; }
        [JsonProperty("payment_balance_tax")]
        public string PaymentBalanceTax { get; set; }
    }
}
