/*
 * Checks a CreditCard entry before it is accepted. The number must be present and pass a
 * card-number check. The owner and CVV must be present. The expiry month and year are kept as
 * strings, so two private predicates parse them and check their range.
 */
using System;
using AppShopingCart.Core.Models.Account;
using FluentValidation;

namespace AppShopingCart.Validators
{
    public class CardValidator : AbstractValidator<CreditCard>
    {
        public CardValidator()
        {
            RuleFor(c => c.Number).NotEmpty().WithMessage("Numero de  tarjeta de crédito/débito es requerido.");
            // This is a separate rule from the NotEmpty rule above, so the number is checked by
            // both. CreditCard applies FluentValidation's card-number checksum test.
            RuleFor(c => c.Number).CreditCard().WithMessage("Número tarjeta de crédito/débito inválido.");
            RuleFor(c => c.Owner).NotEmpty().WithMessage("Nombre de tarjeta es requerido");
            RuleFor(c => c.CVV).NotEmpty().WithMessage("CVV es es requerido.");
            RuleFor(c => c.ExpirationMonth).Must(BeAValidMonth).WithMessage("Mes de es es es requerido.");
            RuleFor(c => c.ExpirationYear).Must(BeAValidYear).WithMessage("Año es es requerido.");
        }

        /// <summary>
        /// Non-numeric text fails to parse and is rejected. Otherwise the month must be between 1
        /// and 12 inclusive, so "07" passes and "13" or "0" fails.
        /// </summary>
        private bool BeAValidMonth(string value)
        {
            int month;
            if(!int.TryParse(value, out month))
                return false;

            return month >= 1 && month <= 12;
        }

        /// <summary>
        /// This compares against the device's current calendar year, so an expiry earlier in the
        /// current year still passes. A two-digit value such as "25" parses to 25, which is below
        /// any four-digit current year, so it fails.
        /// </summary>
        private bool BeAValidYear(string value)
        {
            int year;
            if(!int.TryParse(value, out year))
                return false;

            return year >= DateTime.Today.Year;
        }
    }
}
