/*
 * Reads the card array under "data"; a missing key leaves Cards null, not empty.
 */
using Newtonsoft.Json;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Services.Response
{
    public class CreditCardsResponse : BaseResponse
    {
        [JsonProperty("data")]
        public CreditCardDto[] Cards { get; set; }
    }
}
