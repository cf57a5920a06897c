/*
 * Json.NET maps the value, label and municipality keys of one sector option onto strings.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class SectorDto
    {
        [JsonProperty("value")]
        public string Value { get; set; }
        [JsonProperty("label")]
        public string Label { get; set; }
        [JsonProperty("municipality")]
        public string Municipality { get; set; }
    }
}
