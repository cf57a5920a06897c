/*
 * Maps a reply listing delivery options: saved addresses, pickup contacts, store locations and
 * shipping rates, each an array under its own JSON key. ShippingRateAddressDto describes one
 * address with its coordinates, region ids and a decimal shipping cost. Its billing and by_default
 * fields are read as strings rather than booleans, so callers have to test their text.
 */
using AppShopingCart.Core.Services.Dto;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class ShippingRateResponse : BaseResponse
    {
        [JsonProperty("addresses")]
        public ShippingRateAddressDto[] Address { get; set; }
        [JsonProperty("contacts")]
        public PickupDto[] Pickup { get; set; }
        [JsonProperty("stores")]
        public LocationDto[] Locations { get; set; }
        [JsonProperty("shippingrates")]
        public ShippingRatesDto[] ShippingRates { get; set; }
        

    }

    public class ShippingRateAddressDto
    {
        [JsonProperty("addressid")]
        public string AddressId { get; set; }

        [JsonProperty("tag")]
        public string Tag { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("address2")]
        public string Address2 { get; set; }
        /// <summary>
        /// The JSON key "localidad" fills Location, which is separate from LocationId read from
        /// "locationid".
        /// </summary>
        [JsonProperty("localidad")]
        public string Location { get; set; }

        [JsonProperty("coverage")]
        public string Coverage { get; set; }

        [JsonProperty("billing")]
        public string IsBilling { get; set; }
        /// <summary>
        /// The coordinates are non-nullable doubles, unlike the nullable ones in StoreLocationDto,
        /// so a JSON null here fails to deserialize.
        /// </summary>
        [JsonProperty("lon")]
        public double Longitude { get; set; }
        [JsonProperty("lat")]
        public double Latitude { get; set; }

        [JsonProperty("sector")]
        public string Sector { get; set; }
        [JsonProperty("state")]
        public string State { get; set; }
        [JsonProperty("by_default")]
        public string IsDefault { get; set; }
        /// <summary>
        /// This is the only numeric amount in the address, and it is read as a decimal.
        /// </summary>
        [JsonProperty("shipping_cost")]
        public decimal ShipppingCost { get; set; }
        [JsonProperty("locationid")]
        public string LocationId { get; set; }
        [JsonProperty("sector_id")]
        public string SectorId { get; set; }
        [JsonProperty("state_id")]
        public string StateId { get; set; }
        [JsonProperty("country_id")]

        public string CountryId { get; set; }
        [JsonProperty("shipping_type")]

        public string  ShippingType  { get; set; }
    }
}
