/*
 * A cart line reference with its quantity in the cart and its amount.
 */
namespace AppShopingCart.Core.Models.Cart
{
    public class Item
    {
        public string CartId { get; set; }
        public decimal InCart { get; set; }
        public decimal Amount { get; set; }
    }
}
