/*
 * Wraps one coupon code, serialized under the JSON key "coupon".
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class CartCouponRequest
    {
        [JsonProperty("coupon")]
        public string Coupon { get; set; }
    }
}
