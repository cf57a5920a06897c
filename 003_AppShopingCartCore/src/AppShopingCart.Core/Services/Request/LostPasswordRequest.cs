/*
 * Wraps one account identifier, serialized under the JSON key "account".
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class LostPasswordRequest 
    {
        [JsonProperty("account")]
        public string Account { get; set; }
    }
}
