/*
 * The card chosen at checkout, with its CVV, a confirmation amount kept as text, and a confirmed
 * flag.
 */
namespace AppShopingCart.Core.Models.Cart
{
    public class CheckoutPayment
    {
        public string CreditCartId { get; set; }
        public string CreditCartCVV { get; set; }
        public string CreditCartConfirmAmount { get; set; }
        public bool CreditCartConfirmed { get; set; }
    }
}
