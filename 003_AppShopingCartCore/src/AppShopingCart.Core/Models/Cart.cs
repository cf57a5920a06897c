/*
 * The shopping cart: its items plus amounts for shipping, discount, tax and the minimum order, and
 * a shipping address. The amounts are plain settable values that are not derived from Items.
 */
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Account;
using System.Collections.Generic;
using System.Linq;

namespace AppShopingCart.Core.Models.Cart
{
    public class Cart
    {
        public Cart()
        {
            this.Items = new List<CartItem>();
        }

        /// <summary>
        /// Only a constructor can replace the list. Other code changes the cart by adding to or
        /// removing from this list.
        /// </summary>
        public IList<CartItem> Items { get; private set; }

        public decimal CurrentAmount { get; set; }

        public decimal Shipping { get; set; }

        public decimal OrderAmount { get; set; }

        public decimal Discount { get; set; }

        public decimal Tax { get; set; }

        public Address ShippingAddress { get; set; }

        public decimal MinimumOrder { get; set; }

        public int Notifications { get; set; }

        /// <summary>
        /// This overload does not chain to the parameterless one, so Items comes only from this
        /// line. ToList builds a new list, so later changes to the caller's sequence don't reach
        /// the cart.
        /// </summary>
        public Cart(IEnumerable<CartItem> items)
        {
            Items = items.Safe().ToList() ?? new List<CartItem>();
        }
    }
}
