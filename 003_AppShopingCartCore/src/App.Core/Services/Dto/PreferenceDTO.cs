/*
 * Pairs a shipping rate with a location, both kept as plain strings.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class PreferenceDTO
    {
        [JsonProperty("shipping_rate")]
        public string ShippingRate { get; set; }

        [JsonProperty("location")]
        public string Location { get; set; }
    }
}
