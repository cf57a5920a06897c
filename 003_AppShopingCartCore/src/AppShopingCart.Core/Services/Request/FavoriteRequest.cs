/*
 * Pairs an item id with a boolean favorite flag, serialized as "id" and "favorite".
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class FavoriteRequest
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("favorite")]
        public bool Favorite { get; set; }
    }
}
