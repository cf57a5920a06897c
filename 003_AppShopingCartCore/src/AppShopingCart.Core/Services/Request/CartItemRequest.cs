/*
 * Describes one cart line as JSON: the item key, a decimal quantity, a do-not-replace flag and a
 * comment. Each of the three constructors fills more fields than the one before, and any field it
 * skips keeps its default: zero quantity, false flag or null comment.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class CartItemRequest
    {
        /// <summary>
        /// The id is sent under "key" rather than "id".
        /// </summary>
        [JsonProperty("key")]
        public string Id { get; set; }

        [JsonProperty("qty")]
        public decimal Quantity { get; set; }


        [JsonProperty("notReplace")]
        public bool NotReplace { get; set; }

        [JsonProperty("comment")]
        public string Comment { get; set; }

        public CartItemRequest(string id)
        {
            Id = id;
        }
        /// <summary>
        /// Used when only the amount changes, so NotReplace stays false and Comment stays null.
        /// </summary>
        public CartItemRequest(string id,decimal quantity)
        {
            Id = id;
            Quantity = quantity;
        }
        public CartItemRequest(string id, decimal quantity,bool notReplace, string comment)
        {
            Id = id;
            Quantity = quantity;
            NotReplace = notReplace;
            Comment = comment;

        }
    }
}
