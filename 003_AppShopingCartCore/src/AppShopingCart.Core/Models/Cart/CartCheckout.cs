/*
 * Data shapes for checkout. CartCheckout gathers the chosen payment form, shipping rate, pickup,
 * address, location and card, together with the totals. CartBalance holds the order figures:
 * counts, discounts, tax and amounts. CartFormPayments turns arrays of card and address DTOs into
 * model lists through their extension converters.
 */
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services.Dto;
using System.Collections.Generic;
using System.Linq;

namespace AppShopingCart.Core.Models.Cart
{
    public class CartCheckout
    {
        #region Distribution
        /// <summary>
        /// Three flags numbered 1, 2 and 4, like the D1, D2 and D4 properties further down; there
        /// is no number 3.
        /// </summary>
        public bool Distributionid1 { get; set; }
        public bool Distributionid2 { get; set; }
        public bool Distributionid4 { get; set; }
        #endregion
        public string HDShippingRateId { get; set; }

        public int Items { get; set; }
        #region Form Payment
        public string FormPaymentId { get; set; }
        public string FormPayment { get; set; }
        public string FormPaymentFormat { get; set; }
        #endregion
        #region Shipping Rate
        public string ShippingRateId { get; set; }
        public string ShippingRateType { get; set; }
        public string ShippingRate { get; set; }
        public string Description { get; set; }
        #endregion
        #region Pickup
        public string PickupId { get; set; }
        public string PickupTag { get; set; }
        public string Pickup { get; set; }
        #endregion
        #region Address
        public string AddressTag { get; set; }
        public string ShippingAddress { get; set; }
        public string AddressSector { get; set; }
        public string AddressId { get; set; }
        #endregion
        #region Location
        public string LocationId { get; set; }
        public string Location { get; set; }
        public string LocationAddress { get; set; }
        #endregion
        #region Credit Card
        public string CCId { get; set; }
        public string CCType { get; set; }
        public string CCMask { get; set; }
        public string CCExp { get; set; }
        public bool CCIsConfirmed { get; set; }
        #endregion
        public decimal Amount { get; set; }
        public decimal Discount { get; set; }
        public decimal Taxes { get; set; }
        public decimal Shipping { get; set; }
        public CartBalance Balance { get; set; }

        /// <summary>
        /// The unqualified ShippingRate here resolves to the Cart.ShippingRate type in this
        /// namespace, not to Setting.ShippingRate, because types in the enclosing namespace take
        /// precedence over using directives.
        /// </summary>
        public ShippingRate D1ShippingRate { get; set; }
        public ZoneShippingRate D2ZoneShippingRate { get; set; }
        public ZoneShippingRate D4ZoneShippingRate { get; set; }

        public TimeSlot D1Timeslot { get; set; }
    }

    /// <summary>
    /// Money values are decimal, so a sum such as 0.1 + 0.2 stays exactly 0.3. Nothing in this
    /// class derives Amount from the other fields.
    /// </summary>
    public class CartBalance
    {
        public int Items { get; set; }
        public int Volume { get; set; }
        public decimal MinimumOrder { get; set; }
        public decimal ShippingCost { get; set; }
        public int CouponId { get; set; }
        public decimal OrderDiscount { get; set; }
        public decimal PercentageDiscount { get; set; }
        public string DiscountDescription { get; set; }
        public decimal OrderAmount { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal Amount { get; set; }
    }

    public class CartFormPayments
    {
        /// <summary>
        /// Account here is the Models.Account namespace, which resolves through the enclosing
        /// AppShopingCart.Core.Models namespace because this file has no using directive for it.
        /// </summary>
        public IList<Account.CreditCard> Creditcard { get; set; }
        public IList<Account.Address> Address { get; set; }

        /// <summary>
        /// Cards go through ToCreditCard and addresses through AddressExtensions.ToAddress, so a
        /// null address element becomes a null list entry. ToList copies the results into new
        /// lists.
        /// </summary>
        public CartFormPayments(CreditCardDto[] cc, AddressDto[] addr)
        {
            Creditcard = cc.Safe().Select(c => c.ToCreditCard())?.ToList() ?? new List<Account.CreditCard>();
            Address = addr.Safe().Select(a => a.ToAddress())?.ToList() ?? new List<Account.Address>();
        }
    }
}
