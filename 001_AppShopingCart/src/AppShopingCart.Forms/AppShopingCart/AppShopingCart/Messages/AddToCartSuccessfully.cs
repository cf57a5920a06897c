/*
 * Data-free IBusMessage with no payload; Name always returns the class name.
 */
using AppShopingCart.Core;

namespace AppShopingCart.Messages
{
    public class AddToCartSuccessfully : IBusMessage
    {
        public string Name
        {
            get
            {
                return "AddToCartSuccessfully";
            }
        }
    }
}
