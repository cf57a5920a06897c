/*
 * Holds one settable decimal, LatestAmount, with no checks or behavior.
 */
namespace AppShopingCart.Core.Models.Cart
{
    public class CartUpdate
    {
        public decimal LatestAmount { get; set; }
    }
}
