/*
 * One order within a checkout, naming its shipping rate, location, address, pickup and slot by id,
 * with notes and three point amounts numbered D1, D2 and D4.
 */
namespace AppShopingCart.Core.Models.Cart
{
    public class CheckoutOrder
    {
        public bool Item { get; set; }
        public string ShippingRateType { get; set; }
        public string LocationId { get; set; }
        public string ShippingRateId { get; set; }
        public string AddressId { get; set; }
        public string PickupId { get; set; }
        public string LocationSlotId { get; set; }
        public string Notes { get; set; }

        public long PointD1 { get; set; }
        public long PointD2 { get; set; }
        public long PointD4 { get; set; }
    }
}
