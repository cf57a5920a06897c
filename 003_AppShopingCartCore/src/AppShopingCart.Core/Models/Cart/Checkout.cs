/*
 * The checkout request: the form of payment, the points to apply, the card payment details and one
 * entry per order.
 */
using System.Collections.Generic;

namespace AppShopingCart.Core.Models.Cart
{
    public class Checkout
    {
        public string FormPaymentId { get; set; }
        public decimal Point { get; set; }

        public CheckoutPayment Payment { get; set; }

        public List<CheckoutOrder> Orders { get; set; }
    }
}
