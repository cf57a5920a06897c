/*
 * A plain property bag for an account, holding an id, a full name, a username and two other
 * identifier strings.
 */
namespace AppShopingCart.Core.Models.Account
{
    public class Account
    {
        public string Id { get; set; }
        public string FullName { get; set; }
        public string Username { get; set; }
        public string HashClient { get; set; }
        public string SalesforceCustomerId { get; set; }
    }
}
