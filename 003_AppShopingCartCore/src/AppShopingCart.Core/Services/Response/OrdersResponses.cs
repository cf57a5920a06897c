/*
 * Maps a list of order summaries read from "orders". Quantity and Balance carry JsonIgnore, so the
 * serializer never fills them and any value they hold has to be set in code.
 */
using AppShopingCart.Core.Services.Dto;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class OrdersResponse : BaseResponse
    {
        [JsonProperty("total")]
        [JsonIgnore]
        public int Quantity { get; set; }
        [JsonIgnore]
        public decimal Balance { get; set; }
        [JsonProperty("orders")]
        public OrderSummaryDto[] Orders { get; set; }
    }
}
