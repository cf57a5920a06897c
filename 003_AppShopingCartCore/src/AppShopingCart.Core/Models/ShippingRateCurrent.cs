/*
 * A flat set of strings for the chosen shipping setup: the location, rate type and id, a pickup
 * point and a delivery address. The class stores both the pickup group and the address group side
 * by side and does not enforce which group is filled.
 */
namespace AppShopingCart.Core.Models.Setting
{
    public class ShippingRateCurrent
    {
        public string LocationId { get; set; }
        public string LocationName { get; set; }
        public string LocationAddress { get; set; }
        public string ShippingRate { get; set; }
        public string ShippingRateType { get; set; }
        public string ShippingRateId { get; set; }
        public string PickupId { get; set; }
        public string PickupTag { get; set; }
        public string Pickup { get; set; }
        public string AddressId { get; set; }
        public string AddressTag { get; set; }
        public string AddressName { get; set; }
        public string AddressSector { get; set; }
    }
}
