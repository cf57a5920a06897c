/*
 * Bundles a product id, a search text and a format string, sent as the JSON keys "productid",
 * "search" and "format".
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class CartHistoryRequest
    {
        [JsonProperty("productid")]
        public string ProductId { get; set; }

        [JsonProperty("search")]
        
        public string Search { get; set; }

        [JsonProperty("format")]
        public string Format { get; set; }

    }
}
