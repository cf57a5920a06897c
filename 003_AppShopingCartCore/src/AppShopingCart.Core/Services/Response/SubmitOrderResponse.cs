/*
 * Reads the submitted order's JSON "id" into TransactionCode.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class SubmitOrderResponse : BaseResponse
    {
        [JsonProperty("id")]
        public string TransactionCode { get; set; }
    }
}
