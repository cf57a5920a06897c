/*
 * Empty IBusMessage carrying no card data; its Name is the class name.
 */
using AppShopingCart.Core;

namespace AppShopingCart.Messages
{
    public class CreditCardMessage : IBusMessage
    {
        public string Name
        {
            get
            {
                return "CreditCardMessage";
            }
        }
    }
}
