/*
 * Request body asking for a shipping rate, carrying location, pickup and address ids and a
 * shipping type, all as strings.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class ShippingRateRequest
    {
        [JsonProperty("locationid")]
        public string LocationId { get; set; }

        [JsonProperty("pickupid")]
        public string PickupId { get; set; }

        [JsonProperty("addressid")]
        public string AddressId { get; set; }

        [JsonProperty("shipping_type")]
        public string ShippingType { get; set; }
    }
}
