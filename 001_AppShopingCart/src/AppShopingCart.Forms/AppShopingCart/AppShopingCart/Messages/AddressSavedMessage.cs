/*
 * IBusMessage that carries one Address, given to the constructor, and a fixed Name equal to its
 * class name.
 */
using AppShopingCart.Core;
using AppShopingCart.Core.Models.Account;

namespace AppShopingCart.Messages
{
    public class AddressSavedMessage : IBusMessage
    {
        /// <summary>
        /// The private setter means only the constructor assigns it.
        /// </summary>
        public Address Address { get; private set; }

        public string Name
        {
            get
            {
                return "AddressSavedMessage";
            }
        }

        public AddressSavedMessage (Address address)
        {
            Address = address;
        }
    }
}
