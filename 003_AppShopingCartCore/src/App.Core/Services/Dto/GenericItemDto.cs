/*
 * Generic id and text node: "text" fills Name, "parent" holds the parent id, and "allow_children"
 * becomes the bool Children.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class GenericItemDto
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("text")]
        public string Name { get; set; }

        [JsonProperty("parent")]
        public string Parent { get; set; }

        [JsonProperty("allow_children")]
        public bool Children { get; set; }
    }
}
