/*
 * Maps an order's JSON payload onto flat properties through Newtonsoft.Json, with each
 * JsonProperty attribute naming its wire key. The payload carries client, pickup, shipping and
 * amount fields, and the class holds no logic.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class ConfirmationOrderDto
    {
        /// <summary>
        /// The attribute string, not the property name, is the JSON key, so editing that string
        /// changes which payload key fills the property.
        /// </summary>
        [JsonProperty("orderkey")]
        public string OrderKey { get; set; }

        [JsonProperty("codigo")]
        public string Codigo { get; set; }

        [JsonProperty("shippingratetype")]
        
        public string ShippingRateType { get; set; }
        [JsonProperty("dgii_cf")]
        
        public string DgiiCf { get; set; }
        /// <summary>
        /// The rate is kept as text, so nothing in this class computes with it.
        /// </summary>
        [JsonProperty("shippingrate")]
        public string ShippingRate { get; set; }
        [JsonProperty("currency_code")]
        
        public string CurrencyCode { get; set; }

        [JsonProperty("client_last_name")]
        
        public string ClientLastName { get; set; }

        [JsonProperty("client_first_name")]
        
        public string ClientFirstName { get; set; }
        [JsonProperty("pickup_first_name")]
        
        public string PickupFirstName { get; set; }
        [JsonProperty("pickup_last_name")]
        
        public string PickupLastName { get; set; }
        [JsonProperty("pickup_documentType")]
        
        public string PickupDocumentType { get; set; }
        [JsonProperty("pickup_document")]
        
        public string PickupDocument { get; set; }

        [JsonProperty("timeslot")]
        
        public string Timeslot { get; set; }

        [JsonProperty("location")]
        public string Location { get; set; }

        [JsonProperty("location_address")]
        
        public string LocationAddress { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("shipping_address2")]
        
        public string ShippingAddress2 { get; set; }

        [JsonProperty("shipping_address")]
        public string ShippingAddress { get; set; }
        [JsonProperty("shipping_sector")]
        public string ShippingSector { get; set; }

        [JsonProperty("shipping_country")]
        
        public string ShippingCountry { get; set; }

        [JsonProperty("shipping_state")]
        
        public string ShippingState { get; set; }

        /// <summary>
        /// The amount stays a string, while the balance below is a decimal.
        /// </summary>
        [JsonProperty("order_amount")]
        
        public string OrderAmount { get; set; }
        /// <summary>
        /// An int, so a missing key leaves 0.
        /// </summary>
        [JsonProperty("aprobado")]
        public int Aprobado { get; set; }
        /// <summary>
        /// A decimal property under a key that differs from its name; a missing key leaves 0.
        /// </summary>
        [JsonProperty("order_balance")]
        
        public decimal Balance { get; set; }
        [JsonProperty("locationslotid")]
        public string LocationSlotId { get; set; }
        /// <summary>
        /// This key keeps mixed case unlike the lowercase keys above, and Newtonsoft writes it with
        /// exactly this casing.
        /// </summary>
        [JsonProperty("ShippingRatesId")]
        public string ShippingRatesId { get; set; }
    }
}
