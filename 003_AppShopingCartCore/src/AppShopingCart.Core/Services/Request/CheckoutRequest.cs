/*
 * Shapes the checkout JSON as a payment part plus order sections under the keys "d1", "d2" and
 * "d4". The payment part holds loyalty points and a saved card. The "d1" section uses
 * CheckoutOrdersDto, which carries a location slot, while "d2" and "d4" share CheckoutOrdersDtod2,
 * which carries a shipping rate and an address id. CheckoutCreditCard can be built from a
 * CreditCard model, but it copies only the card's id and CVV.
 */
using AppShopingCart.Core.Models.Account;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class CheckoutRequest
    {
        [JsonProperty("payment")]
        public Payment Payment { get; set; }

        [JsonProperty("d1")]
        public CheckoutOrdersDto OrderD1 { get; set; }

        /// <summary>
        /// The d2 and d4 sections have the same shape, so a single type serves both.
        /// </summary>
        [JsonProperty("d2")]
        public CheckoutOrdersDtod2 OrderD2 { get; set; }
        [JsonProperty("d4")]
        public CheckoutOrdersDtod2 OrderD4 { get; set; }
    }

    public class Payment
    {
        /// <summary>
        /// Points are a decimal here, while each order section sends its own points as a long under
        /// "payment-point".
        /// </summary>
        [JsonProperty("point")]
        
        public decimal Point { get; set; }

        [JsonProperty("cc")]
        public CheckoutCreditCard CreditCard { get; set; }
    }

    public class CheckoutCreditCard
    {
        [JsonProperty("id")]
        
        public string cc_keyid { get; set; }

        [JsonProperty("cvv")]
        
        public string cc_cvv { get; set; }
        [JsonProperty("confirm")]
        
        public string cc_confirm_amount { get; set; }

        public CheckoutCreditCard()
        {
            
        }

        /// <summary>
        /// Leaves cc_confirm_amount null, so a caller must set it afterwards if a confirmation
        /// amount has to be sent.
        /// </summary>
        public CheckoutCreditCard(CreditCard creditCard)
        {
            cc_keyid = creditCard.Id;
            cc_cvv  = creditCard.CVV;
        }
    }

    public class CheckoutOrdersDto
    {
        [JsonProperty("item")]
        public bool Item { get; set; }

        [JsonProperty("shippingrateid")]
        [JsonIgnore]
        
        public string ShippingRateId { get; set; }
        [JsonProperty("locationslotid")]
        public string LocationSlotId { get; set; }
        [JsonProperty("comment")]
        public string Notes { get; set; }
        /// <summary>
        /// Whole points for this section only, separate from Payment.Point.
        /// </summary>
        [JsonProperty("payment-point")]
        public long PointD1 { get; set; }
        [JsonProperty("addressid")]
        [JsonIgnore]
        public string AddressId { get; set; }

    }

    public class CheckoutOrdersDtod2
    {
        [JsonProperty("item")]
        public bool Item { get; set; }

        [JsonProperty("shippingrateid")]
        
        public string ShippingRateId { get; set; }

        [JsonProperty("addressid")]
        
        public string AddressId { get; set; }
        [JsonProperty("comment")]
        public string Notes { get; set; }
        /// <summary>
        /// Same "payment-point" key as in the d1 section, but stored in a property with a different
        /// name.
        /// </summary>
        [JsonProperty("payment-point")]
        public long PointD2 { get; set; }

        

    }
}
