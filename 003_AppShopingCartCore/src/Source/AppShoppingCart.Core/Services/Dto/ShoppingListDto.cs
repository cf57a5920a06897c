/*
 * Json.NET maps one shopping list summary, using JSON keys that differ from the property names.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class ShoppingListDto
    {

        /// <summary>
        /// The list key fills Name, and listid fills Id.
        /// </summary>
        [JsonProperty("list")]
        public string Name { get; set; }
        [JsonProperty("items")]
        public int ItemCount { get; set; }
        [JsonProperty("amount")]
        public decimal Amount { get; set; }
        [JsonProperty("listid")]
        public string Id { get; set; }
    }
}
