/*
 * Holds one order in its JSON form, with Newtonsoft.Json matching each property to the key in its
 * JsonProperty attribute rather than to the property name. All members but one are strings, so
 * dates, rates and ids are carried as raw text and not parsed or checked when deserializing.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class OrderDto
    {

		/// <summary>
		/// The JSON key "codigo" differs from the property name, so renaming the property keeps the
		/// mapping, but editing the attribute changes the key.
		/// </summary>
		[JsonProperty("codigo")]
		public string OrderNumber { get; set; }

		[JsonProperty("order_date")]
		public string Date { get; set; }

		[JsonProperty("shippingratetype")]
		public string ShippingRateType { get; set; }

		[JsonProperty("dgii_cf")]
		public string TipoCF { get; set; }

		[JsonProperty("shippingrate")]
		public string ShippingRate { get; set; }

		[JsonProperty("currency_code")]
		public string Currency_code { get; set; }

		[JsonProperty("client_last_name")]
		public string ClientLastname { get; set; }

		[JsonProperty("client_first_name")]
		public string ClientFirstname { get; set; }

		[JsonProperty("pickup_last_name")]
		public string PickupLastname { get; set; }

		[JsonProperty("pickup_first_name")]
		public string PickupFirstname { get; set; }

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
		/// As a non-nullable decimal, a JSON null or non-numeric text here makes deserialization
		/// throw, while a missing key leaves it at 0.
		/// </summary>
		[JsonProperty("shipping_lat")]
		public decimal shippingLat { get; set; }

		[JsonProperty("allow_modify")]
		public string AllowModify { get; set; }

		[JsonProperty("location_key_id")]
		public string LocationId { get; set; }

        [JsonProperty("locationslotid")]
        public string LocationSlotId { get; set; }
        
        /// <summary>
        /// Kept as a string, so an id like "007" keeps its leading zeros.
        /// </summary>
        [JsonProperty("pickup_key_id")]
        public string pickupId { get; set; }
    }
}
