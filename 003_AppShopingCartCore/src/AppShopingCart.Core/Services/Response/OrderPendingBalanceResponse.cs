/*
 * Extends BaseResponse with a nested OrdersResponseDto read from the JSON key "orders".
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class OrderPendingBalanceResponse : BaseResponse
    {
        [JsonProperty("orders")]
        public OrdersResponseDto Orders { get; set; }
    }
}
