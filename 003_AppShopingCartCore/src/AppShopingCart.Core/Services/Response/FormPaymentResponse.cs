/*
 * Reads payment details from "data"; the nullable cash balance stays null, not 0, when its key is
 * absent.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class FormPaymentResponse : BaseResponse
    {
        [JsonProperty("data")]
        public FormPaymentDto PaymentInformation { get; set; }

        [JsonProperty("balance_quanemex_cash")]
        public decimal? QuanemexCashBalance { get; set; }
    }
}
