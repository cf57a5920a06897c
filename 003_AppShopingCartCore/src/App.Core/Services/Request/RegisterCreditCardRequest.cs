/*
 * Request body for registering a new card with its number, CVV, expiry and holder name. IsDefault
 * goes out as the int "by_default", the same key CreditCardDto and CreditCardUpdateDTO use.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class RegisterCreditCardRequest
    {
        [JsonProperty("cardnumber")]
        public string CardNumber { get; set; }

        [JsonProperty("CVV")]
        public string CVV { get; set; }

        [JsonProperty("exp_month")]
        public string ExpirationMonth { get; set; }

        [JsonProperty("exp_year")]
        public string ExpirationYear { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("by_default")]
        public int IsDefault { get; set; }
    }
}
