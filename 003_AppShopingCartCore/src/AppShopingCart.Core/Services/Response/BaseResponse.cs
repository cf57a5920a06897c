/*
 * Shared status flags inherited by the response classes; the bools default to false and Message to
 * null when the server omits those keys.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class BaseResponse
    {
        [JsonProperty("found")]
        public bool Found { get; set; }

        [JsonProperty("auth_required")]
        public bool AuthRequired { get; set; }

        [JsonProperty("error")]
        public bool Error { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
