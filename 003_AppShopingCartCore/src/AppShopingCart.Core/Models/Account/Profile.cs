/*
 * Profile extends Clients with descriptions, order counters, a balance, and nested checkout,
 * loyalty, preference and address objects.
 */
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Models.Setting;

namespace AppShopingCart.Core.Models.Account
{
    public class Profile : Clients
    {
        public string GenderDesc { get; set; }
        /// <summary>
        /// CFDesc and BusinessName hide the Clients properties of the same name, so a value set
        /// through a Clients reference is not seen through a Profile reference.
        /// </summary>
        public string CFDesc { get; set; }
        public string DocumentTypeDesc { get; set; }
        public string BusinessName { get; set; }
        public int OrderQuantity { get; set; }
        public string OrderLastDate { get; set; }
        public decimal Balance { get; set; }
        public string LoyaltyId { get; set; }

        public CartCheckout Default { get; set; }
        public Loyalty Loyalty { get; set; }
        public Preference Preference { get; set; }
        public Address Address { get; set; }
        public QuanemexCash QuanemexCash { get; set; }
    }

    public class ProfilePoints
    {
        public long Balance { get; set; }
    }
}
