/*
 * Maps a category listing: the total count into Cantidad, the subcategories, the current category,
 * the page number, a base image string and the products from "data".
 */
using AppShopingCart.Core.Services.Dto;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class ProductsByCategoryReponse : BaseResponse
    {
        [JsonProperty("total")]
        public int Cantidad { get; set; }

        [JsonProperty("categories")]
        public CategoryDto[] Categories { get; set; }

        /// <summary>
        /// Has no JsonProperty, so Newtonsoft matches it by the property name "Featured", ignoring
        /// case when reading.
        /// </summary>
        public string[] Featured { get; set; }

        [JsonProperty("base_img")]
        public string BaseImageUrl { get; set; }

        [JsonProperty("current_category")]
        public CategoryDto Category { get; set; }

        [JsonProperty("current_page")]
        public int CurrentPage { get; set; }

        [JsonProperty("data")] public ProductDto[] Products { get; set; }
    }
}
