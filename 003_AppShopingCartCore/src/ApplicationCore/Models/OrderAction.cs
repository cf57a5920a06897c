/*
 * The fields that identify an order action: a page name, order id and number, device IMEI and a
 * hash, all strings set by the caller.
 */
namespace AppShopingCart.Core.Models.Order
{
    public class OrderAction
    {
        public string page { get; set; }

        public string OrderId { get; set; }

        public string OrderNumber { get; set; }

        public string Imei { get; set; }

        public string Hash { get; set; }
    }
}
