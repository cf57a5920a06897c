/*
 * Reads a whole-number points balance, stored as a long, from the JSON key "balance".
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class ProfilePointsResponse: BaseResponse
    {
        [JsonProperty("balance")]
        public long Balance { get; set; }
    }
}
