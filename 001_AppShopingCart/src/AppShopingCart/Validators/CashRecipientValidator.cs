/*
 * Checks a CashRecipient. Its document, names, mobile number and email must each be non-empty, and
 * its amount must exceed 1.
 */
using AppShopingCart.Core.Models;
using FluentValidation;
using Xamarin.Forms;

namespace AppShopingCart.Validators
{
    public class CashRecipientValidator : AbstractValidator<CashRecipient>
    {
        public CashRecipientValidator()
        {
            RuleFor(clt => clt.PersonalDocument).NotEmpty().WithMessage("La cédula es requerida.");
            RuleFor(clt => clt.Name).NotEmpty().WithMessage("Nombre(s) es requerido.");
            RuleFor(clt => clt.LastName).NotEmpty().WithMessage("Apellido(s) es requerido.");
            RuleFor(clt => clt.MobileNumber).NotEmpty().WithMessage("Teléfono móvil es requerido.");
            RuleFor(clt => clt.Email).NotEmpty().WithMessage("El correo electrónico es requerido");
            // GreaterThan is strict, so an amount of exactly 1 fails and only values above 1 pass.
            RuleFor(clt => clt.Amount).GreaterThan(1).WithMessage("Monto debe ser mayor cero.");
        }   
    }
}
