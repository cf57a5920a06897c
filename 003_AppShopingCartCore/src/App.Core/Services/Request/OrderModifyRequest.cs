/*
 * Request body for changing an order: "key" carries OrderId, alongside the new pickup id, location
 * slot id and a TmpKey value.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class OrderModifyRequest
    {
        [JsonProperty("key")]
        public string OrderId { get; set; }

        [JsonProperty("pickupid")]
        public string pickupId { get; set; }

        [JsonProperty("locationslotid")]
        public string locationslotId { get; set; }

        [JsonProperty("tmpkey")]
        public string TmpKey { get; set; }
    }
}
