/*
 * The old password plus the new one entered twice, for a change request.
 */
namespace AppShopingCart.Core.Models.Account
{
    public class Password
    {
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
        public string NewPasswordConfirm { get; set; }
    }
}
