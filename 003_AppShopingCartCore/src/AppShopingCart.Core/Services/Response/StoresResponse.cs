/*
 * Maps store data in two ways. StoresResponse reads an array of StoreLocationDto from "data", and
 * ToLocation turns each entry into the Stores Location model. StorePickupResponse holds pickup
 * locations with no JSON attribute, so the serializer matches it by property name. The Location
 * alias makes the Stores model win over any other Location type from the imported namespaces.
 */
using System.Collections.Generic;
using AppShopingCart.Core.Models.Stores;
using AppShopingCart.Core.Services.Dto;
using Location = AppShopingCart.Core.Models.Stores.Location;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class StorePickupResponse : BaseResponse
    {
        /// <summary>
        /// Has no JsonProperty, so Newtonsoft reads and writes it as "PickupStores".
        /// </summary>
        public IEnumerable<LocationDto> PickupStores { get; set; }
    }
    public class StoresResponse:BaseResponse
    {
        [JsonProperty("data")]
        public StoreLocationDto[] StoreLocations { get; set; }
    }

    public class StoreLocationDto
    {
        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("label")]
        
        public string Label { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }
        /// <summary>
        /// Nullable, so a JSON null coordinate deserializes instead of throwing.
        /// </summary>
        [JsonProperty("lat")]
        public double? Latitude { get; set; }

        [JsonProperty("lon")]
        public double? Longitud { get; set; }
        [JsonProperty("whatapp")]
        public string WhatsApp { get; set; }

        [JsonProperty("worktime")]
        public string WorkTime { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }

        [JsonProperty("pickup")]
        public int Pickup { get; set; }

        /// <summary>
        /// Copies the fields across, renaming Label to Name and Value to LocationId. A null
        /// coordinate becomes 0, so lat null with lon 18.5 maps to Latitude 0 and Longitude 18.5.
        /// </summary>
        public Location ToLocation()
        {
            return new Location
            {
                Name = Label,
                
                Address = Address,
                LocationId = Value,
                Pickup = Pickup,
                Latitude = Latitude.GetValueOrDefault(),
                Longitude = Longitud.GetValueOrDefault(),
                WorkTime = WorkTime,
                Phone = Phone,
                WhatsApp = WhatsApp
            };
        }
    }
}
