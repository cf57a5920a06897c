/*
 * Pairs a free-text reason with the account password, serialized under the keys "reason" and
 * "password".
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class AccountCancelationRequest
    {
        [JsonProperty("reason")] 
        public string Reason { get; set; }

        [JsonProperty("password")] 
        public string Password { get; set; }
        
    }
}
