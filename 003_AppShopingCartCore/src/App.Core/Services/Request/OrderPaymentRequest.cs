/*
 * Shapes a JSON body with two keys: card data as a nested PaymentInfo object under "cc", and a
 * location slot id under "locationslotid".
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class OrderPaymentRequest
    {
        [JsonProperty("cc")]
        public PaymentInfo PaymentInformation { get; set; }

        [JsonProperty("locationslotid")]
        public string LocationSlotId { get; set; }
    }

    public class PaymentInfo
    {
        [JsonProperty("cvv")]
        public string CVV { get; set; }

        [JsonProperty("confirm")]
        public string Confirm { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }
    }
}
