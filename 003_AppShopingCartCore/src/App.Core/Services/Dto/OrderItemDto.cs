/*
 * Maps one line of a placed order. Unlike CartItemDto, price, quantity and product type id arrive
 * as strings here, so callers must parse them before any arithmetic.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class OrderItemDto
    {
        [JsonProperty("thumbs")]
        public string Thumbs { get; set; }

        [JsonProperty("catalog")]
        public string Catalog { get; set; }

        [JsonProperty("category")]
        public string Category { get; set; }

        [JsonProperty("product")]
        public string Product { get; set; }

        [JsonProperty("price")]
        public string Price { get; set; }

        [JsonProperty("quantity")]
        public string Quantity { get; set; }

        [JsonProperty("producttypeid")]
        public string ProductTypeId { get; set; }

        [JsonProperty("not_replace")]
        public string NotReplace { get; set; }

        [JsonProperty("comment")]
        public string Notes { get; set; }

        /// <summary>
        /// JsonIgnore takes precedence over JsonProperty in Newtonsoft.Json, so Minimum is neither
        /// written nor filled from "minimum".
        /// </summary>
        [JsonIgnore] //No esta en uso
        [JsonProperty("minimum")]
        public string Minimum { get; set; }

        /// <summary>
        /// The key here is "CartId" with capitals, and "product_key_id" and "key_id" feed ProductId
        /// and ItemId.
        /// </summary>
        [JsonProperty("CartId")]
        public string CartId { get; set; }

        [JsonProperty("product_key_id")]
        public string ProductId { get; set; }

        [JsonProperty("key_id")]
        public string ItemId { get; set; }
    }
}
