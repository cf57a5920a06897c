/*
 * Reads a single card from "data"; CreditCardsResponse reads an array from the same key.
 */
using Newtonsoft.Json;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Services.Response
{
    public class CreditCardResponse : BaseResponse
    {
        [JsonProperty("data")]
        public CreditCardDto Card { get; set; }
    }
}
