/*
 * Builds the cart preview shown at checkout from the service response, and maps saved credit cards
 * and the cart balance into app models. ToCartPreview flattens the response's distribution arrays,
 * shipping rates, payment method and balance into one CartCheckout. It calls ToCartBalance for the
 * nested balance, so both mappings share the same field set.
 */
using System;
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Services.Response;
using static AppShopingCart.Core.Extensions.StringExtensions;
using AppShopingCart.Core.Models.Setting;
using AppShoppingCart.Models;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Extensions
{
    public static class CartCheckoutExtension
    {
        /// <summary>
        /// Each Distributionid flag is true when that group's item array has at least one entry,
        /// and a null array throws. D1ShippingRate is read without null checks, so it must be
        /// present. Balance and FormPayment are optional: if either is missing, amounts default to
        /// zero, payment fields to null and CCIsConfirmed to false. D1Timeslot always gets a new
        /// TimeSlot, even when the response has none, with both of its fields null in that case.
        /// </summary>
        public static CartCheckout ToCartPreview(this CheckoutResponse dto)
        {
            return new CartCheckout
            {
                Distributionid1 = dto.D1Items.Length > 0,
                Distributionid2 = dto.D2Items.Length > 0,
                Distributionid4 = dto.D4Items.Length > 0,
                HDShippingRateId = dto.D2ShippingRate?.ShippingrateId,
                Amount = dto.Balance?.Amount ?? decimal.Zero,
                Items = dto.Balance?.Items ?? 0,
                Discount = dto.Balance?.OrderDiscount ?? decimal.Zero,
                Shipping = dto.Balance?.ShippingCost ?? decimal.Zero,
                Taxes = dto.Balance?.TaxAmount ?? decimal.Zero,
                FormPaymentId = dto.FormPayment?.FormpaymentId,
                FormPayment = dto.FormPayment?.Formpayment,
                FormPaymentFormat = dto.FormPayment?.FpFormat,
                ShippingRateId = dto.D1ShippingRate.ShippingrateId,
                ShippingRate = dto.D1ShippingRate.ShippingRate,
                ShippingRateType = dto.D1ShippingRate.ShippingType,
                PickupId = dto.D1ShippingRate.PickupId,
                Pickup = dto.D1ShippingRate.PickupName,
                PickupTag = dto.D1ShippingRate.PickupTag,
                AddressTag = dto.D1ShippingRate.AddressTag,
                ShippingAddress = dto.D1ShippingRate.Address,
                AddressId = dto.D1ShippingRate.AddressId,
                AddressSector = dto.D1ShippingRate.Sector,
                Location = dto.D1ShippingRate.Location,
                LocationAddress = dto.D1ShippingRate.LocationAddress,
                LocationId = dto.D1ShippingRate.LocationId,
                CCId = dto.FormPayment?.CcId,
                CCIsConfirmed = dto.FormPayment?.Confirmed.ToBool() ?? false,
                CCExp = dto.FormPayment?.CcExp,
                CCMask = dto.FormPayment?.CcMask,
                CCType = dto.FormPayment?.CcType,
                Description = dto.D1ShippingRate.Description,
                Balance = dto.Balance?.ToCartBalance(),
                D2ZoneShippingRate = ZoneShippingRate.Create(dto.D2ShippingRate),
                D4ZoneShippingRate = ZoneShippingRate.Create(dto.D4ShippingRate),
                D1Timeslot = new TimeSlot
                {
                    LocationslotId = dto.D1Timeslot?.LocationslotId,
                    TimeslotRange = dto.D1Timeslot?.TimeslotRange
                }
            };
        }

        /// <summary>
        /// IsDefault compares an integer with 1, unlike the string "1" flags used in the order
        /// mappings; any other number gives false.
        /// </summary>
        public static PaymentCreditCard ToPaymentCreditCard(this CreditCardDto dto)
        {
            return new PaymentCreditCard
            {
                IsDefault = dto.By_default == 1,
                Id = dto.Id,
                Mask = dto.Mask,
                Expiration = dto.Expiration,
                Type = dto.Type
            };
        }


        /// <summary>
        /// A field-for-field copy of the eleven balance values with no conversion. ToCartPreview
        /// uses it for its nested Balance.
        /// </summary>
        public static CartBalance ToCartBalance(this CartBalanceDto dto)
        {
            return new CartBalance
            {
                Amount = dto.Amount,
                Items = dto.Items,
                Volume = dto.Volume,
                MinimumOrder = dto.MinimumOrder,
                ShippingCost = dto.ShippingCost,
                CouponId = dto.CouponId,
                OrderDiscount = dto.OrderDiscount,
                OrderAmount = dto.OrderAmount,
                PercentageDiscount = dto.PercentageDiscount,
                TaxAmount = dto.TaxAmount,
                DiscountDescription = dto.DiscountDescription,
            };
        }

      
    }
}
