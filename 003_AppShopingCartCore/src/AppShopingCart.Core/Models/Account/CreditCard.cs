/*
 * Card details, with the expiration stored both as separate month and year strings and as one
 * combined string.
 */
using System;

namespace AppShopingCart.Core.Models.Account
{
    public class CreditCard
    {
        public string Number { get; set; }
        public string Owner { get; set; }
        public string ExpirationMonth { get; set; }
        public string ExpirationYear { get; set; }
        public string Expiration { get; set; }
        public string CVV { get; set; }
        public string Type { get; set; }
        public bool Register { get; set; }
        public string Id { get; set; }
        public string addressId { get; set; }
        /// <summary>
        /// ByDefault is an int, unlike the bool flags next to it.
        /// </summary>
        public int ByDefault { get; set; }
        public bool Confirmed { get; set; }
        public decimal ConfirmAmount { get; set; }
    }
}
