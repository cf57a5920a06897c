/*
 * Json.NET binds the credito and balance keys of a payload to two integers.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class QuanemexCashDTO
    {
        [JsonProperty("credito")]
        public int Credito { get; set; }

        [JsonProperty("balance")]
        public int Balance { get; set; }
    }
}
