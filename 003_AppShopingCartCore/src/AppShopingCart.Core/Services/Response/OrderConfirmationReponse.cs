/*
 * Reads the "data" array into Orders as ConfirmationOrderDto entries.
 */
using Newtonsoft.Json;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Services.Response
{
    public class OrderConfirmationReponse : BaseResponse
    {
        [JsonProperty("data")]
        public ConfirmationOrderDto[] Orders { get; set; }
    }
}
