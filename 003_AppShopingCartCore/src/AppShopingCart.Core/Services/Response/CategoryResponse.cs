/*
 * Carries the "categories" array with the server's "total" count; HomeResponse extends it with
 * banner data.
 */
using Newtonsoft.Json;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Services.Response
{
    public class CategoryResponse : BaseResponse
    {
        [JsonProperty("total")]
        public int Total { get; set; }

        [JsonProperty("categories")]
        public CategoryDto[] Categories { get; set; }
    }
}
