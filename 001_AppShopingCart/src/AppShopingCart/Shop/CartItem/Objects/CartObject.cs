/*
 * Builds the cart view model from a Cart. It wraps each item in a CartItemObject, giving all of
 * them the same six commands, and groups them by Distribution for display. It copies the cart
 * totals once and offers checks for checkout, invalid items and mixed shipping zones. The
 * parameterless constructor gives an empty cart with no underlying Cart, and every check then
 * returns false.
 */
using System.Linq;
using AppShopingCart.Base;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Cart;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Windows.Input;

namespace AppShopingCart.Shop
{
    public class CartObject : ReactiveObject
    {
        private readonly Cart cart;

        [Reactive] public decimal Discount { get; set; }

        [Reactive] public decimal Tax { get; set; }

        [Reactive] public decimal Subtotal { get; set; }

        [Reactive] public decimal Total { get; set; }

        [Reactive] public decimal Shipping { get; set; }

        [Reactive] public decimal MinimumOrder { get; set; }
        
        [Reactive] public CustomObservableCollection<CartItemGroupingCollection> Items { get; set; }

        /// <summary>
        /// Leaves cart null; HasProductsWithNotifications and HasDifferentShippingZone rely on the
        /// null-conditional operators to return false in this case.
        /// </summary>
        public CartObject()
        {
            Items = new CustomObservableCollection<CartItemGroupingCollection>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cart"><see cref="Cart"/></param>
        /// <param name="removeCommand"></param>
        /// <param name="updateCommand"></param>
        /// <param name="changeQtyMinusCommand"></param>
        /// <param name="changeQtyPlusCommand"></param>
        /// <param name="notReplaceCommand"></param>
        /// <param name="hasCommentCommand"></param>
        public CartObject(Cart cart, ICommand removeCommand, ICommand updateCommand, ICommand changeQtyMinusCommand, ICommand changeQtyPlusCommand, ICommand notReplaceCommand, ICommand hasCommentCommand)
        {
            this.cart = cart;

            // GroupBy keeps groups in order of first appearance and items in cart order within
            // each group, and items whose Distribution is null share one group.
            var groups = cart.Items.Safe().Select(a => new CartItemObject(a, removeCommand, updateCommand, changeQtyMinusCommand, changeQtyPlusCommand, notReplaceCommand, hasCommentCommand))
                .GroupBy(x => x.Distribution)
                .Select(a => new CartItemGroupingCollection(a.Key, a.ToArray()))
                .ToArray();

            Items = new CustomObservableCollection<CartItemGroupingCollection>();
            Items.AddRange(groups);

            // Totals are copied once from the Cart; changing item quantities later does not update
            // them here.
            Subtotal = cart.OrderAmount;
            Discount = cart.Discount;
            Shipping = cart.Shipping;
            Tax = cart.Tax;
            Total = cart.CurrentAmount;
            MinimumOrder = cart.MinimumOrder;
        }

        public bool CanGoToPayment()
        {
            // Needs a positive subtotal that also meets the minimum: Subtotal 40 with MinimumOrder
            // 50 fails, and a zero subtotal fails even when the minimum is 0.
            return Subtotal > 0M && Subtotal >= MinimumOrder;
        }

        /// <summary>
        /// Returns true if the cart has any products that are not valid.
        /// </summary>
        public bool HasProductsWithNotifications()
        {
            return cart?.Items.Any(a => a.IsValid == false) ?? false;
        }

        /// <summary>
        /// Returns true if the items in the cart have different shipping zones.
        /// </summary>
        public bool HasDifferentShippingZone()
        {
            // Counts distinct distributionId values, e.g. ids A, A, B give 2 and return true. With
            // a null cart the lifted comparison of a null count with 1 is false.
            return cart?.Items.Select(a => a.distributionId).Distinct().Count() > 1;
        }
    }
}
