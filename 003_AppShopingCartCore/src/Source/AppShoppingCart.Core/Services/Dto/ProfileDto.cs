/*
 * Json.NET maps the snake_case and lowercase keys of a profile payload onto these properties,
 * adding to those inherited from ClientDto.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class ProfileDto : ClientDto
    {
        [JsonProperty("cf_id")]
        public string CFId { get; set; }
        [JsonProperty("crm_dgii_cf")]
        public string CFDesc { get; set; }
        [JsonProperty("order_quantity")]
        public int OrderQuantity { get; set; }
        [JsonProperty("order_last_date")]
        public string OrderLastDate { get; set; }
        /// <summary>
        /// Balance is parsed as a decimal, while OrderLastDate and Dob stay as unparsed strings.
        /// </summary>
        [JsonProperty("balance")]
        public decimal Balance { get; set; }
        [JsonProperty("loyaltyid")]
        public string LoyaltyId { get; set; }
        [JsonProperty("key_id")]
        public string KeyId { get; set; }
        [JsonProperty("dob")]
        public string Dob { get; set; }
    }
}
