/*
 * Holds an address list from the "data" key and a single address from "address", alongside
 * BaseResponse's status flags.
 */
using Newtonsoft.Json;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Services.Response
{
    public class AddressesResponse : BaseResponse
    {
        [JsonProperty("data")]
        public AddressDto[] Addresses { get; set; }

        [JsonProperty("address")]
        public AddressDto Address { get; set; }
    }
}
