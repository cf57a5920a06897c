/*
 * Payload for changing a saved card, naming it by Key and carrying the new name, default flag and
 * expiry month and year under the keys in its attributes.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class CreditCardUpdateDTO
    {
        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("by_default")]
        public int By_default { get; set; }

        [JsonProperty("exp_month")]
        public string ExpirationMonth { get; set; }

        [JsonProperty("exp_year")]
        public string ExpirationYear { get; set; }
    }
}
