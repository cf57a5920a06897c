/*
 * Payload-free IBusMessage; its Name is fixed to the class name string.
 */
using AppShopingCart.Core;

namespace AppShopingCart.Messages
{
    public class RegisterSuccessfully : IBusMessage
    {
        public string Name
        {
            get
            {
                return "RegisterSuccessfully";
            }
        }
    }
}
