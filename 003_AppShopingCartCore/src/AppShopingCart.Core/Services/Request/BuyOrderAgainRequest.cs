/*
 * Wraps one order identifier, serialized under the lowercase key "orderid".
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class BuyOrderAgainRequest
    {
        [JsonProperty("orderid")] 
        public string OrderId { get; set; }
    }
}
