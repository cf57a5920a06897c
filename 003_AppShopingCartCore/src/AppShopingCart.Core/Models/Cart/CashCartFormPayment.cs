/*
 * A read-only snapshot of a form of payment, copied from a FormPaymentDto in the constructor.
 */
using AppShopingCart.Core.Services.Response;

namespace AppShopingCart.Core.Models.Cart
{
    public class CashCartFormPayment
    {
        /// <summary>
        /// Get-only properties can be set only in a constructor, so an instance made with the
        /// parameterless constructor keeps all of them null.
        /// </summary>
        public string FormpaymentId { get; }
        public string Formpayment { get; }
        public string FpFormat { get; }
        public string CcId { get; }
        public string CcType { get; }
        public string CcMask { get; }
        public string CcExp { get; }
        public string Confirmed { get; }

        public CashCartFormPayment() { }
        /// <summary>
        /// A null formPayment throws NullReferenceException on the first property read.
        /// </summary>
        public CashCartFormPayment(FormPaymentDto formPayment)
        {
            FormpaymentId = formPayment.FormpaymentId;
            Formpayment = formPayment.Formpayment;
            FpFormat = formPayment.FpFormat;
            CcId = formPayment.CcId;
            CcType = formPayment.CcType;
            CcMask = formPayment.CcMask;
            CcExp = formPayment.CcExp;
            Confirmed = formPayment.Confirmed;
        }
    }
}
