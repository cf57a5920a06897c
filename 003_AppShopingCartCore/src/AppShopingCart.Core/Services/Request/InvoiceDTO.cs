/*
 * Holds the DGII_CF_ID value, a document type id and a business name under snake_case JSON keys.
 * Its only constructor takes dgii_cf_id, so the other two fields stay null until someone sets
 * them.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class InvoiceDto
    {
        [JsonProperty("dgii_cf_id")]
        public string DGII_CF_ID { get; set; }
        

        [JsonProperty("document_type_id")]
        public string DocumentTypeId { get; set; }
        [JsonProperty("business_name")]
        public string BusinessName { get; set; }

        public InvoiceDto(string dgii_cf_id)
        {
            DGII_CF_ID = dgii_cf_id;
        }
    }
}
