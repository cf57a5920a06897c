/*
 * Adds the updated cart item under "item" and exposes two unserialized shortcuts into it that
 * tolerate a missing item.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class CartBaseResponse : BaseResponse
    {
        [JsonProperty("item")]
        public UpdateCartItemDto Item { get; set; }

        [JsonIgnore]
        public string CartId
        {
            get
            {
                return Item?.CartId;
            }
        }

        [JsonIgnore]
        public decimal InCart
        {
            get
            {
                // A reply lacking "item" yields 0 here and null from CartId.
                return Item?.InCart ?? decimal.Zero;
            }
        }
    }
}
