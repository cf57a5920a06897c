/*
 * IBusMessage carrying a transaction code from its constructor, with the class name as Name.
 */
using AppShopingCart.Core;

namespace AppShopingCart.Messages
{
    public class OrderPaidSuccessfully : IBusMessage
    {
        /// <summary>
        /// The setter is public, so this can change after construction.
        /// </summary>
        public string TransactionCode { get; set; }

        public string Name
        {
            get
            {
                return "OrderPaidSuccessfully";
            }
        }

        public OrderPaidSuccessfully(string transactionCode)
        {
            TransactionCode = transactionCode;
        }
    }
}
