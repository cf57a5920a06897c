/*
 * Returns two product groups under "buyAgain" and "favorite", typed ProductDto and FavoriteDto,
 * plus a base image URL.
 */
using Newtonsoft.Json;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Services.Response
{
    public class MyProductsResponse : BaseResponse
    {
        [JsonProperty("base_img")]
        public string BaseUrl { get; set; }

        [JsonProperty("buyAgain")]
        public ProductDto[] BuyAgain { get; set; }

        [JsonProperty("favorite")]
        public FavoriteDto[] Favorite { get; set; }
    }
}
