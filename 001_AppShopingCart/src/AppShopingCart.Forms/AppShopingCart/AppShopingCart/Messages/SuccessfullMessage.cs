/*
 * Data-free IBusMessage whose Name is always the literal class name.
 */
using AppShopingCart.Core;

namespace AppShopingCart.Messages
{
    public class SuccessfullMessage : IBusMessage
    {
        public string Name
        {
            get
            {
                return "SuccessfullMessage";
            }
        }
    }
}
