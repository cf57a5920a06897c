/*
 * IBusMessage with no fields; Name returns the class name as a literal.
 */
using AppShopingCart.Core;

namespace AppShopingCart.Messages
{
    public class LoginSuccessfullMessage : IBusMessage
    {
        public string Name
        {
            get
            {
                return "LoginSuccessfullMessage";
            }
        }
    }
}
