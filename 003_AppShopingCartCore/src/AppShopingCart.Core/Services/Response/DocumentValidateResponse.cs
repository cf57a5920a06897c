/*
 * Wraps a document check whose inner DocumentResponse, under "data", carries its own error flag;
 * keys "documento" and "nombre" bind to Document and Name.
 */
using Newtonsoft.Json;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Services.Response
{
    public class DocumentValidateResponse : BaseResponse
    {
        [JsonProperty("data")]
        public DocumentResponse Data { get; set; }
    }

    public class DocumentResponse
    {
        [JsonProperty("error")]
        public bool Error { get; set; }

        [JsonProperty("documento")]
        public string Document { get; set; }

        [JsonProperty("nombre")]
        public string Name { get; set; }
    }
}
