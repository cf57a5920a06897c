/*
 * Maps a page of products read from "data", together with an integer "total" and a "base_img"
 * string kept separately from the products.
 */
using AppShopingCart.Core.Services.Dto;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class ProductSpecialsReponse:BaseResponse
    {
        [JsonProperty("total")]
        public int Total { get; set; }
        [JsonProperty("base_img")]
        public string BaseImgUrl { get; set; }
        [JsonProperty("data")]
        public ProductDto[] Products { get; set; }
    }
}
