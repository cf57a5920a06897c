/*
 * Carries a client's profile to and from JSON with Newtonsoft.Json, each property bound to the
 * snake_case key in its attribute. Every field is a string, ids and the birth date split into
 * DobYear, DobMonth and DobDay included, so any numeric or date checking is left to callers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace AppShopingCart.Core.Services.Dto
{
    public class ClientDto
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("username")]
        public string Username { get; set; }

        /// <summary>
        /// Firstname and Lastname map to "first_name" and "last_name"; the C# casing does not
        /// affect the wire names.
        /// </summary>
        [JsonProperty("first_name")]
        public string Firstname { get; set; }

        [JsonProperty("last_name")]
        public string Lastname { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }

        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        [JsonProperty("gender")]
        public string Gender { get; set; }

        [JsonProperty("gender_id")]
        public string GenderId { get; set; }

        /// <summary>
        /// Year, month and day arrive as three separate strings, and nothing here combines or
        /// validates them, so a value such as 1990/02/30 passes through unchanged.
        /// </summary>
        [JsonProperty("dob_year")]
        public string DobYear { get; set; }

        [JsonProperty("dob_month")]
        public string DobMonth { get; set; }

        [JsonProperty("dob_day")]
        public string DobDay { get; set; }

        [JsonProperty("dgii_cf_id")]
        public string CfId { get; set; }

        [JsonProperty("document_type_id")]
        public string DocumentTypeId { get; set; }

        [JsonProperty("document_type")]
        public string DocumentType { get; set; }

        [JsonProperty("document")]
        public string Document { get; set; }

        [JsonProperty("stateid")]
        public string StateId { get; set; }

        [JsonProperty("sectorid")]
        public string SectorId { get; set; }

        [JsonProperty("siteid")]
        public string SiteId { get; set; }

        [JsonProperty("whatsapp")]
        public string Whatsapp { get; set; }

        [JsonProperty("business_name")]
        public string BusinessName { get; set; }

        [JsonProperty("source")]
        public string Source { get; set; }

        [JsonProperty("user")]
        public string User { get; set; }

    }
}
