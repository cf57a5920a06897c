/*
 * Builds the four delivery option lists (pickups, addresses, locations and shipping rates) from
 * their DTO arrays in a single constructor.
 */
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Models.Stores;
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Core.Services.Response;
using System.Collections.Generic;
using System.Linq;

namespace AppShopingCart.Core.Models.Cart
{
    public class CartShippingRate
    {
        public IList<Pickup> Pickup { get; set; }
        public IList<ShippingRateAddress> Address { get; set; }
        public IList<Location> Locations { get; set; }
        /// <summary>
        /// Setting.ShippingRate is qualified because an unqualified ShippingRate would resolve to
        /// the Cart type in this namespace.
        /// </summary>
        public IList<Setting.ShippingRate> ShippingRates { get; set; }

        public CartShippingRate(PickupDto[] pickup, ShippingRateAddressDto[] addr, LocationDto[] loc, ShippingRatesDto[] sr)
        {
            Pickup = pickup.Safe().Select(p => p.ToPickup()).ToList() ?? new List<Pickup>();
            // ShippingRateAddress.Create has no null guard, so a null element in addr throws
            // NullReferenceException.
            Address = addr.Safe().Select(a => ShippingRateAddress.Create(a)).ToList() ?? new List<ShippingRateAddress>(0);
            Locations = loc.Safe().Select(a => a.ToLocation()).ToList() ?? new List<Location>();
            ShippingRates = sr.Safe().Select(a => new Setting.ShippingRate(a)).ToList() ?? new List<Setting.ShippingRate>();
        }
    }
}
