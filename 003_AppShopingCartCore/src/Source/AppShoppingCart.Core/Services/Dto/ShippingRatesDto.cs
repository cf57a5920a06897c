/*
 * Json.NET maps a shipping rate's id, name, type and active keys onto string properties.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class ShippingRatesDto
    {
        [JsonProperty("shippingrateId")]
        public string ShippingRateId { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("shipping_type")]
        public string ShippingRateType { get; set; }
        /// <summary>
        /// Active stays a string, with no conversion to a boolean.
        /// </summary>
        [JsonProperty("active")]
        public string IsActive { get; set; }
    }
}
