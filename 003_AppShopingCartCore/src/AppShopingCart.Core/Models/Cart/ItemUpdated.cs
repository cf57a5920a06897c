/*
 * The result of a cart item change: the updated item plus a notification, which starts as an empty
 * Notification rather than null.
 */
namespace AppShopingCart.Core.Models.Cart
{
    public class ItemUpdated
    {
        public Item Item { get; set; }
        public Notification Notification { get; set; } = new Notification();
    }

    public class Notification
    {
        public string Id { get; set; }
        public bool Display { get; set; }
        public string Message { get; set; }
    }
}
