/*
 * One row of the order history: ids, timeslot, status, invoice data, amount and balance, plus the
 * flags that decide which actions apply.
 */
using AppShopingCart.Core.Services.Response;

namespace AppShopingCart.Core.Models.Order
{
    public class OrderSummary
    {

        public string OrderId { get; set; }

        public string OrderNumber { get; set; }

        public string Timeslot { get; set; }

        public string Status { get; set; }

        public string ShippingRate { get; set; }

        public string InvoiceType { get; set; }

        public string NCF { get; set; }

        public string Date { get; set; }

        public string Currency { get; set; }

        public decimal Amount { get; set; }

        /// <summary>
        /// The flags are independent stored booleans. Nothing here keeps them consistent with
        /// Status or with each other.
        /// </summary>
        public bool AllowCancel { get; set; }

        public bool AllowModify { get; set; }

        public bool BuyAgain { get; set; }

        public bool IsBilled { get; set; }

        public bool IsDelivered { get; set; }

        public bool IsCompleted { get; set; }

        public bool IsPaymented { get; set; }

        /// <summary>
        /// Balance and Amount are separate values, so a completed order can still show a nonzero
        /// balance.
        /// </summary>
        public decimal Balance { get; set; }
    }
}
