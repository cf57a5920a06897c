/*
 * Maps a sign-in reply whose "data" object carries the account defaults. These are the full name,
 * username, auth value and id, the current cart amount, and the default delivery choice with its
 * location, tag, icon and coverage. Only the cart amount is numeric; every other field is a
 * string, including default_location_selected.
 */
using AppShopingCart.Core.Services.Dto;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class SignInResponse : BaseResponse
    {
        [JsonProperty("data")]
        public AccountDefaultsDto AccountDefaults { get; set; }
    }

    public class AccountDefaultsDto
    {
        [JsonProperty("fullname")]
        public string FullName { get; set; }
        [JsonProperty("username")]
        public string UserName { get; set; }
        /// <summary>
        /// The auth value is kept exactly as received, and this type does not interpret it.
        /// </summary>
        [JsonProperty("auth")]
        public string Auth { get; set; }
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("current_cart_amount")]
        public decimal CurrentKartAmount { get; set; }

        [JsonProperty("default_locationid")]
        public string DefaultLocationId { get; set; }

        [JsonProperty("default_shipping_type")]
        public string DefaultShippingType { get; set; }

        [JsonProperty("default_shipping")]
        public string DefaultShipping { get; set; }

        [JsonProperty("default_icon")]
        public string DefaultIcon { get; set; }

        [JsonProperty("default_tag")]
        public string DefaultTag { get; set; }

        [JsonProperty("default_location")]
        public string DefaultLocation { get; set; }

        [JsonProperty("default_coverage")]
        public string DefaultCoverage { get; set; }

        [JsonProperty("default_location_selected")]
        public string DefaultLocationSelected { get; set; }

        /// <summary>
        /// The C# name differs from the JSON key, so a search by key has to look at the attribute.
        /// </summary>
        [JsonProperty("idcustomernumber")]
        public string SalesForceCustomerId { get; set; }
        
    }
}
