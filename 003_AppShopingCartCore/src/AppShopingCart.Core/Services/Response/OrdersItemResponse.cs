/*
 * Reads an order-item reply whose "balance" object holds a total. That total stays a string, so
 * callers have to parse it before doing any arithmetic.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class OrderItemResponse : BaseResponse
    {
        [JsonProperty("balance")]
        public BalancesResponse Balance { get; set; }
    }
    public class BalancesResponse
    {
        [JsonProperty("total")]
        public string Total { get; set; }
    }
}
