/*
 * Cart add request serialized as "id" and "qty".
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class ProductAddRequest
    {
        /// <summary>
        /// The only constructor requires both the id and the quantity.
        /// </summary>
        public ProductAddRequest(string id, decimal quantity)
        {
            this.Id = id;
            Quantity = quantity;
        }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("qty")]
        public decimal Quantity { get; set; }

    }
}
