/*
 * Maps search results: the products from "data", their count from "total" into Cantidad, and a
 * "base_img" string.
 */
using AppShopingCart.Core.Services.Dto;
using Newtonsoft.Json;
namespace AppShopingCart.Core.Services.Response
{
    public class SearchProductsResponse:BaseResponse
    {
        [JsonProperty("total")]
        public int Cantidad { get; set; }
        [JsonProperty("base_img")]
        public string BaseImgUrl { get; set; }
        [JsonProperty("data")]
        public ProductDto[] Products { get; set; }
    }
}
