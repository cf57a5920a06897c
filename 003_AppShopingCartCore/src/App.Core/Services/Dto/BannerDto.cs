/*
 * Holds the banner image URL read from the "img_banner" key of a JSON payload.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class BannerDto
    {
        [JsonProperty("img_banner")]
        public string ImageUrl { get; set; }
    }
}
