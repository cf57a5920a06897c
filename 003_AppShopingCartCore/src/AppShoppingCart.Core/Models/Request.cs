/*
 * Request payloads: a stored payment card summary and the registration form. JsonProperty
 * attributes fix the key name for each registration field.
 */
using Newtonsoft.Json;
using System;

namespace AppShoppingCart.Models
{
    /// <summary>
    /// The card appears only through Mask, its masked number, and not through the full number.
    /// IsDefault and IsConfirmed are independent flags.
    /// </summary>
    public class PaymentCreditCard
    {
        public string Mask { get; set; }
        public string Expiration { get; set; }
        public string Type { get; set; }
        public string Id { get; set; }
        public bool IsDefault { get; set; }
        public bool IsConfirmed { get; set; }

    }

    /// <summary>
    /// Serializes to snake_case keys set by the attributes. Renaming a C# property leaves the JSON
    /// unchanged, but editing an attribute string changes what gets sent.
    /// </summary>
    public class RegisterRequest
    {
        [JsonProperty("account")]
        public string Account { get; set; }

        /// <summary>
        /// Nothing in this class checks that Password and Repassword match; any comparison must
        /// happen before sending.
        /// </summary>
        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("repassword")]
        public string Repassword { get; set; }

        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        [JsonProperty("gender_id")]
        public string GenderId { get; set; }

        /// <summary>
        /// Joins year, month and day with hyphens, with no padding: the parts Y, M and D give
        /// "Y-M-D". A null part concatenates as empty, giving adjacent hyphens. It has no setter,
        /// so it is written on serialization but not filled when reading JSON.
        /// </summary>
        [JsonProperty("dob")]
        public string Dob
        { get { return this.DobYear + "-" + this.DobMonth + "-" + this.DobDay; } }

        /// <summary>
        /// The three date parts are strings and are never checked as numbers here; Dob only
        /// concatenates them.
        /// </summary>
        [JsonProperty("dob_day")]
        public string DobDay { get; set; }

        [JsonProperty("dob_month")]
        public string DobMonth { get; set; }

        [JsonProperty("dob_year")]
        public string DobYear { get; set; }

        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }

        [JsonProperty("dgii_cf_id")]
        public string DgiiCfId { get; set; }

        [JsonProperty("document_type_id")]
        public string DocumentTypeId { get; set; }

        [JsonProperty("document")]
        public string Document { get; set; }

        [JsonProperty("business_name")]
        public string BusinessName { get; set; }

        [JsonProperty("country_id")]
        public string CountryId { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("state_id")]
        public string StateId { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("sector_id")]
        public string SectorId { get; set; }

        [JsonProperty("sector")]
        public string Sector { get; set; }

        /// <summary>
        /// Uses the camelCase key checkboxTerms, unlike the snake_case keys on every other field.
        /// </summary>
        [JsonProperty("checkboxTerms")]
        public bool CheckboxTerms { get; set; }
    }
}
