/*
 * Describes one change to an order line as JSON: an action, the item and product ids, a quantity,
 * a replace flag and a comment. Every field is a string, so quantity and not_replace are sent as
 * text rather than as a number or a boolean, unlike CartItemRequest.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class OrderItemRequest
    {
        [JsonProperty("action")]
        public string Action { get; set; }

        [JsonProperty("itemid")]
        public string ItemId { get; set; }

        [JsonProperty("productid")]
        public string Productid { get; set; }

        [JsonProperty("quantity")]
        public string Quantity { get; set; }

        [JsonProperty("not_replace")]
        public string NotReplace { get; set; }

        [JsonProperty("comment")]
        public string Comment { get; set; }


    }
}
