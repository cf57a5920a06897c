/*
 * Payload-free IBusMessage whose Name is a constant matching the class name.
 */
using AppShopingCart.Core;

namespace AppShopingCart.Messages
{
    public class ForgotPwdSuccessfully : IBusMessage
    {
        public string Name
        {
            get
            {
                return "ForgotPwdSuccessfully";
            }
        }
    }
}
