/*
 * Reads loyalty data under "data" into LoyaltyDto, which holds its own error flag and a list of
 * LoyaltyDetailtDto rows; ProfileResponse reuses LoyaltyDto under "loyalty".
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class LoyaltyResponse : BaseResponse
    {
        [JsonProperty("data")]
        public LoyaltyDto Loyalty { get; set; }
    }

    public class LoyaltyDto
    {
        [JsonProperty("error")]
        public bool Error { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Balance is an int, while Point and the detail amounts are strings.
        /// </summary>
        [JsonProperty("balance")]
        public int Balance { get; set; }

        [JsonProperty("puntos")]
        public string Point { get; set; }

        /// <summary>
        /// Key "fecha" binds to LastUpdate here, while in the detail rows the same key binds to
        /// Date.
        /// </summary>
        [JsonProperty("fecha")]
        public string LastUpdate { get; set; }

        [JsonProperty("detalle")]
        public LoyaltyDetailtDto[] Detailts { get; set; }
    }

    public class LoyaltyDetailtDto
    {
        [JsonProperty("fecha")]
        public string Date { get; set; }

        [JsonProperty("concepto")]
        public string Concept { get; set; }

        [JsonProperty("puntos_ganados")]
        public string Earned { get; set; }

        [JsonProperty("puntos_redimidos")]
        public string Redeemed { get; set; }

        [JsonProperty("balance")]
        public string Balance { get; set; }
    }
}
