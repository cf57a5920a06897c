/*
 * Describes a stored payment card as JSON, with its masked number, expiry and type, plus fields
 * for the full number, CCV, expiry month and year, owner and billing address id. Every value is a
 * string except By_default.
 */
using System;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class CreditCardDto
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("cc_name")]
        public string Name { get; set; }

        [JsonProperty("cc_mask")]
        public string Mask { get; set; }

        [JsonProperty("cc_exp")]
        public string Expiration { get; set; }

        [JsonProperty("cc_type")]
        public string Type { get; set; }

        /// <summary>
        /// By_default is an int read from "by_default"; a missing key gives 0.
        /// </summary>
        [JsonProperty("by_default")]
        public int By_default { get; set; }

        [JsonProperty("confirmed")]
        public string Confirmed { get; set; }

        [JsonProperty("cc_cvv")]
        public string CCV { get; set; }

        [JsonProperty("cc_number")]
        public string Number { get; set; }

        [JsonProperty("cc_exp_month")]
        public string ExpirationMonth { get; set; }

        [JsonProperty("cc_exp_year")]
        public string ExpirationYear { get; set; }

        [JsonProperty("cc_owner")]
        public string Owner { get; set; }

        [JsonProperty("billing_addressid")]
        public string AddressId { get; set; }
    }
}
