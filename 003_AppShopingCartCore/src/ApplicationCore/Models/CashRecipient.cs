/*
 * One money recipient: identity, contact details, an amount, a message and a favorite flag, all
 * plain settable values.
 */
namespace AppShopingCart.Core.Models
{
    public class CashRecipient
    {
        public string PersonalDocument { get; set; }

        public string Name { get; set; }

        public string LastName { get; set; }

        public string MobileNumber { get; set; }

        public string Email { get; set; }

        public decimal Amount { get; set; }

        public string Message { get; set; }

        public bool IsFavorite { get; set; }
    }
}
