/*
 * Groups favorite products under one category; the "item" array becomes Products and is null when
 * the key is absent.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class FavoriteDto
    {
        [JsonProperty("category")]
        public string Category { get; set; }

        [JsonProperty("item")]
        public ProductDto[] Products { get; set; }
    }
}
