/*
 * Data-free IBusMessage whose fixed Name equals its class name.
 */
using AppShopingCart.Core;

namespace AppShopingCart.Messages
{
    class AccountDeletedMessage : IBusMessage
    {
        public string Name { get; } = "AccountDeletedMessage";
    }
}
