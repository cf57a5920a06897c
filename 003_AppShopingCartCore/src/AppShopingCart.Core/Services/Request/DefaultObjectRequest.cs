/*
 * Wraps a single string sent under the generic JSON key "key".
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class DefaultObjectRequest
    {
        [JsonProperty("key")]
        public string Key { get; set; }
    }
}
