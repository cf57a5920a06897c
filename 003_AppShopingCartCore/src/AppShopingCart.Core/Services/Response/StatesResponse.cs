/*
 * Wraps an array of states under the JSON key data, extending BaseResponse.
 */
using AppShopingCart.Core.Services.Dto;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class StatesResponse:BaseResponse
    {
        [JsonProperty("data")]
        public StateDto[] States { get; set; }
    }
}
