/*
 * Bundles account, address, loyalty, preference and cash-balance objects from one profile reply;
 * LoyaltyDto is the same type that LoyaltyResponse reads.
 */
using Newtonsoft.Json;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Services.Response
{
    public class ProfileResponse : BaseResponse
    {
        [JsonProperty("account")]
        public ProfileDto Profile { get; set; }

        [JsonProperty("address")]
        public AddressDto Address { get; set; }

        /// <summary>
        /// The property name is lowercase as declared, and the JSON key is "loyalty".
        /// </summary>
        [JsonProperty("loyalty")]
        public LoyaltyDto loyalty { get; set; }

        [JsonProperty("preference")]
        public PreferenceDTO Preference { get; set; }

        [JsonProperty("quanemex_cash")]
        public QuanemexCashDTO QuanemexCash { get; set; }
    }
}
