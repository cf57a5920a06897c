/*
 * Returns the arrays a payment form works with: saved credit cards under "creditcard" and
 * addresses under "address".
 */
using AppShopingCart.Core.Services.Dto;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class PaymentFormResponse : BaseResponse
    {
        [JsonProperty("creditcard")]
        public CreditCardDto[] CreditCard { get; set; }
        [JsonProperty("address")]
        public AddressDto[] Address { get; set; }
    }
}
