/*
 * Json.NET maps the value, label and country keys of one state option onto strings.
 */
using Newtonsoft.Json;


namespace AppShopingCart.Core.Services.Dto
{
    public class StateDto
    {
        [JsonProperty("value")]
        public string Value { get; set; }
        [JsonProperty("label")]
        public string Label { get; set; }
        [JsonProperty("country")]
        public string Country { get; set; }
    }

    
}
