/*
 * Extends CategoryResponse with banner entries and separate base image URLs for banners and
 * products, so one reply carries both categories and banners.
 */
using Newtonsoft.Json;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Services.Response
{
    public class HomeResponse : CategoryResponse
    {
        [JsonProperty("base_img_banner")]
        public string BannerBaseImageUrl { get; set; }

        [JsonProperty("base_img_product")]
        public string ProductBaseImageUrl { get; set; }

        [JsonProperty("banner")]
        public BannerDto[] Banners { get; set; }
    }
}
