/*
 * Order totals and status for the current order. The constructor sets HasCheckin to false, the
 * same as the bool default, so a new Balance starts with no check-in.
 */
namespace AppShopingCart.Core.Models.Cart
{
    public class Balance
    {
        public decimal OrderAmount { get; set; }
        public int Notifications { get; set; }
        public string ShippingRateTag { get; set; }
        public string ShippingRate { get; set; }
        public bool HasCheckin { get; set; }
        public string Order_code { get; set; }
        public string Whatsapp_call { get; set; }
        public Balance()
        {
            HasCheckin = false;
        }

    }

}
