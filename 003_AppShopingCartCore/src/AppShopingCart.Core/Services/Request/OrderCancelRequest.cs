/*
 * Carries an order id but serializes it under the generic key "key".
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class OrderCancelRequest
    {
        [JsonProperty("key")]
        public string OrderId { get; set; }
    }
}
