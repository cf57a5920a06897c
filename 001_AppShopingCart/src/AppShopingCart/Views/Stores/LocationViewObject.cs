/*
 * Converts a store Location model into a map-ready object, pairing a Xamarin.Forms.Maps Position
 * with display text.
 */
using AppShopingCart.Core.Models.Stores;
using Xamarin.Forms.Maps;

namespace AppShopingCart.Views.Stores
{
    public class LocationViewObject
    {
        public Position Position { get; set; }
        public string Description { get; set; }
        public string Address { get; set; }

        /// <summary>
        /// Maps Name onto Description and joins Latitude and Longitude into one Position; a null
        /// location throws on access.
        /// </summary>
        public static LocationViewObject FromLocation(Location location)
        {
            return new LocationViewObject()
            {
                Address = location.Address,
                Description = location.Name,
                Position = new Position(location.Latitude, location.Longitude)
            };
        }
    }
}
