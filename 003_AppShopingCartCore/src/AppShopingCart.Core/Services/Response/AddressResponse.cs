/*
 * Maps a reply carrying one address plus arrays of states and sectors, read under the JSON keys
 * shown, on top of BaseResponse's status flags.
 */
using Newtonsoft.Json;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Services.Response
{
    public class AddressResponse : BaseResponse
    {
        [JsonProperty("address")]
        public AddressDto Address { get; set; }

        [JsonProperty("state")]
        public StateDto[] State { get; set; }

        [JsonProperty("sector")]
        public SectorDto[] Sector { get; set; }
    }
}
