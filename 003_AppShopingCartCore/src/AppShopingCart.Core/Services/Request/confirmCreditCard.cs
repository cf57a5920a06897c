/*
 * Sends a card key and an amount, both as strings, under "key" and "amount". The explicit empty
 * constructor does nothing beyond what the default one would.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class ConfirmCreditCardRequest
    {
        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("amount")]
        public string Amount { get; set; }

        public ConfirmCreditCardRequest()
        {
            
        }
    }
}
