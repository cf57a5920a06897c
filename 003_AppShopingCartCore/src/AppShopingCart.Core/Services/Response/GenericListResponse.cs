/*
 * Reads the "data" array as GenericItemDto entries, exposed under the name Locations.
 */
using Newtonsoft.Json;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Services.Response
{
    public class GenericListResponse : BaseResponse
    {
        [JsonProperty("data")]
        public GenericItemDto[] Locations { get; set; }
    }
}
