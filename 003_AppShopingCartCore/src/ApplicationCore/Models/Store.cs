/*
 * Store data: Location holds an address, coordinates, hours, phone and WhatsApp contact, and Store
 * pairs an id, name and icon with one Location.
 */
using AppShopingCart.Core.Services.Dto;
using System.Reactive;

namespace AppShopingCart.Core.Models.Stores
{
    public class Location
    {
        public string LocationId { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// Pickup is an int rather than a bool, so other code decides how to read its values.
        /// </summary>
        public int Pickup { get; set; }
        /// <summary>
        /// Coordinates are doubles holding latitude and longitude.
        /// </summary>
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string WorkTime { get; set; }
        public string Phone { get; set; }
        public string WhatsApp { get; set; }
    }

    public class Store
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public Location Location { get; set; }
        public string Icon { get; set; }

        public static Store FromDto(StoreDto dto)
        {
            return new Store();
        }
    }
}
