/*
 * Converts credit card data both ways. ToCreditCard reads a CreditCardDto into the CreditCard
 * model, while ToDto builds an outgoing DTO in which every field passes through Encoded.
 */
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Services.Dto;
using System;

namespace AppShopingCart.Core.Extensions
{
    public static class CreditCardExtensions
    {
        public static CreditCard ToCreditCard(this CreditCardDto dto)
        {
            // Number is filled from the DTO's Mask and CVV from CCV. A null dto throws at the
            // first property read.
            return new CreditCard
            {
                Id = dto.Id,
                CVV = dto.CCV,
                ExpirationMonth = dto.ExpirationMonth,
                ExpirationYear = dto.ExpirationYear,
                Expiration = dto.Expiration,
                Owner = dto.Name,
                Number = dto.Mask,
                Type = dto.Type,
                ByDefault = dto.By_default,
                Confirmed = dto.Confirmed.ToBool(),
            };
        }
        public static CreditCardDto ToDto(this CreditCard creditCard)
        {
            // Owner is written to both Owner and Name. A null Id leaves the DTO's Id null, because
            // ?. skips the Encoded call.
            return new CreditCardDto
            {
                CCV = creditCard.CVV.Encoded(),
                Number = creditCard.Number.Encoded(),
                ExpirationMonth = creditCard.ExpirationMonth.Encoded(),
                ExpirationYear = creditCard.ExpirationYear.Encoded(),
                Owner = creditCard.Owner.Encoded(),
                Name = creditCard.Owner.Encoded(),
                Id = (creditCard.Id)?.Encoded(),
                AddressId = creditCard.addressId.Encoded()
            };
        }
    }
}
