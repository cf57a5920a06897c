/*
 * Rejects an Address unless its Tag, Sector and Address1 are all non-empty, attaching a Spanish
 * message to each missing field.
 */
using AppShopingCart.Core.Models.Account;
using FluentValidation;

namespace AppShopingCart.Validators
{
    public class AddressValidator : AbstractValidator<Address>
    {
        public AddressValidator()
        {
            // NotEmpty rejects null, empty and whitespace-only strings, so a Tag of only spaces
            // fails.
            RuleFor(address => address.Tag)
                .NotEmpty().WithMessage("Alias es Requerido.");
            RuleFor(address => address.Sector)
                .NotEmpty().WithMessage("Sector es Requerido");
            RuleFor(address => address.Address1)
                .NotEmpty().WithMessage("Dirección (Calle / Número) es Requerido");
        }
    }
}
