/*
 * Holds the item reported after a cart change; CartBaseResponse reads it under "item", and the key
 * "name" binds to Product.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class UpdateCartItemDto
    {
        [JsonProperty("in_cart")]
        public decimal InCart { get; set; }

        [JsonProperty("name")]
        public string Product { get; set; }

        [JsonProperty("cartid")]
        public string CartId { get; set; }
    }
}
