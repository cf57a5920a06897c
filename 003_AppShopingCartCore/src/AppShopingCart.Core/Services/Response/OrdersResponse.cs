/*
 * Maps an order reply onto BaseResponse: a "tmpkey" string, the OrderDto, a "base_img" string and
 * an array of OrderItemDto. Every key is named explicitly, so the C# property names can differ
 * from the JSON.
 */
using AppShopingCart.Core.Services.Dto;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class OrderResponse : BaseResponse
    {
        [JsonProperty("tmpkey")]
        public string tmpkey { get; set; }
        [JsonProperty("order")]
        public OrderDto Order { get; set; }
        [JsonProperty("base_img")]
        public string BaseImg { get; set; }
        [JsonProperty("items")]
        public OrderItemDto[] Items { get; set; }
    }
}
