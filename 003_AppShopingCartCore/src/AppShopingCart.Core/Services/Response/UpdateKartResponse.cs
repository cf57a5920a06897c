/*
 * Describes the reply to a cart update: cart lines arrive under "cart", not under "items" as in
 * KartResponse, together with the balance and a distribution notice made of message, notify and id
 * strings.
 */
using Newtonsoft.Json;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Services.Response
{
    public class CartItemDistributionDto
    {
        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("notify")]
        public string Notify { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

    }
    public class UpdateKartResponse : CartBaseResponse
    {
        [JsonProperty("balance")]
        public CartBalanceDto CartBalance { get; set; }

        [JsonProperty("cart")]
        public CartItemDto[] CartItems { get; set; }

        [JsonProperty("distribution")]
        public CartItemDistributionDto Distribution { get; set; }

        /// <summary>
        /// Same fallback as KartResponse: this returns 0 when "balance" is absent.
        /// </summary>
        [JsonIgnore]
        public decimal Amount
        {
            get
            {
                return CartBalance?.Amount ?? decimal.Zero;
            }
        }
    }
}
