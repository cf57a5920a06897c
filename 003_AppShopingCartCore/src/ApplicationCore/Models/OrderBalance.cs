/*
 * An order's money breakdown: credit note, shipping, discount, tax, totals and payment balance.
 * Every amount is a string copied unchanged from OrderBalanceDto, and nothing here parses or
 * formats it, so any arithmetic must parse first.
 */
using AppShopingCart.Core.Services.Response;

namespace AppShopingCart.Core.Models.Order
{
    public class OrderBalance
    {
        /// <summary>
        /// Leaves every amount null, for callers that fill properties one by one.
        /// </summary>
        public OrderBalance() { }

        /// <summary>
        /// A null dto throws NullReferenceException on the first assignment.
        /// </summary>
        public OrderBalance(OrderBalanceDto dto)
        {
            CreditNoteAmount = dto.CreditNoteAmount;
            ShippingCost = dto.ShippingCost;
            OrderDiscount = dto.OrderDiscount;
            DiscountDescription = dto.DiscountDescription;
            TaxAmount = dto.TaxAmount;
            TotalAmount = dto.TotalAmount;
            OrderAmount = dto.OrderAmount;
            CurrentAmount = dto.CurrentAmount;
            PaymentBalanceAmount = dto.PaymentBalanceAmount;
            PaymentBalanceTax = dto.PaymentBalanceTax;
        }

        public string CreditNoteAmount { get; set; }

        public string ShippingCost { get; set; }

        public string OrderDiscount { get; set; }

        public string DiscountDescription { get; set; }

        public string TaxAmount { get; set; }

        public string TotalAmount { get; set; }

        public string OrderAmount { get; set; }

        public string CurrentAmount { get; set; }

        public string PaymentBalanceAmount { get; set; }

        public string PaymentBalanceTax { get; set; }
    }
}
