/*
 * Pickup contact data with name, document and phone. DisplayName and Alias are computed on each
 * read by PickupExtensions methods.
 */
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Account;

namespace AppShopingCart.Core.Models.Cart
{
    public class Pickup
    {
        public string Tag { get; set; }
        public string Name { get; set; }
        public string LastName { get; set; }
        public bool IsDefault { get; set; }
        /// <summary>
        /// DocumentTypeId is an int here, while Contact keeps it as a string.
        /// </summary>
        public int DocumentTypeId { get; set; }
        public string DocumentType { get; set; }
        public string Document { get; set; }
        public string Phone { get; set; }
        public string Id { get; set; }
        public string DisplayName => this.FullName();
        public string Alias => PickupExtensions.Alias(this);
    }
}
