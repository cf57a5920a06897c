/*
 * Details of the person collecting an order, serialized with Newtonsoft.Json; "first_name" fills
 * Name, and DocumentTypeId is an int while DocumentType holds its text.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class PickupDto
    {
        [JsonProperty("tag")]
        public string Tag { get; set; }

        [JsonProperty("first_name")]
        public string Name { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        [JsonProperty("documentTypeId")]
        public int DocumentTypeId { get; set; }

        [JsonProperty("documentType")]
        public string DocumentType { get; set; }

        [JsonProperty("document")]
        public string Document { get; set; }

        /// <summary>
        /// The lowercase property phone still maps to the "phone" key.
        /// </summary>
        [JsonProperty("phone")]
        public string phone { get; set; }

        [JsonProperty("pickupid")]
        public string PickupId { get; set; }
    }
}
