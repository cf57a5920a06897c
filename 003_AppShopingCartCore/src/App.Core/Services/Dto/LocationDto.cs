/*
 * Location with coordinates read as doubles from "lat" and "lon"; Pickup is an int that is 0 when
 * its key is missing, and the rest are strings.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class LocationDto
    {
        [JsonProperty("locationId")]
        public string LocationId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("pickup")]
        public int Pickup { get; set; }

        [JsonProperty("lat")]
        public double Latitud { get; set; }

        [JsonProperty("lon")]
        public double Longitude { get; set; }
    }
}
