/*
 * Copies the shipping rate and location strings from a PreferenceDTO. A null dto throws
 * NullReferenceException in the constructor.
 */
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Core.Services.Response;

namespace AppShopingCart.Core.Models.Setting
{
    public class Preference
    {
        public string ShippingRate { get; set; }
        public string Location { get; set; }

        public Preference(PreferenceDTO dto)
        {
            ShippingRate = dto.ShippingRate;
            Location = dto.Location;
        }
    }
}
