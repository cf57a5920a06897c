/*
 * Maps the "data" array onto BaseResponse as SectorDto items.
 */
using AppShopingCart.Core.Services.Dto;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class SectorResponse : BaseResponse
    {
        [JsonProperty("data")]
        public SectorDto[] Sectors { get; set; }
    }
}
