/*
 * Builds a Location model from a LocationDto, copying the name, address, id, pickup value and
 * coordinates.
 */
using AppShopingCart.Core.Models.Product;
using AppShopingCart.Core.Models.Stores;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Extensions
{
    public static class LocationExtension
    {
        public static Location ToLocation(this LocationDto dto)
        {
            // The DTO's Latitud property feeds Latitude, and a null dto throws
            // NullReferenceException at the first property read.
            return new Location
            {
                Name = dto.Name,
                Address = dto.Address,
                LocationId = dto.LocationId,
                Pickup = dto.Pickup,
                Latitude = dto.Latitud,
                Longitude = dto.Longitude
            };
        }
        public static LocationDto ToDto(this Location item)
        {
            return new LocationDto
            {
              
            };
        }
        
    }
}
