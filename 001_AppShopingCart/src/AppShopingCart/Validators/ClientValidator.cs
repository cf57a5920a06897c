/*
 * Checks a Clients record. Name, mobile, invoice format (CfId) and document are always required.
 * The IsNew flag adds rules only for new clients: the username must be an email address, and the
 * password, province and sector must be present.
 */
using AppShopingCart.Core.Models;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Settings;
using AppShopingCart.Core.Validators;
using FluentValidation;
using FluentValidation.Validators;

namespace AppShopingCart.Validators
{
    public class ClientValidator : AbstractValidator<Clients>
    {
        public ClientValidator()
        {
            RuleFor(clt => clt.Username).NotEmpty().WithMessage("Usuario es Requerido.");
            // AspNetCoreCompatible mode only checks for an '@' with text on both sides. Because of
            // the When, an existing client keeps a non-email username without failing.
            RuleFor(clt => clt.Username).EmailAddress(EmailValidationMode.AspNetCoreCompatible).WithMessage("Usuario no es un correo valido.")
                .When(clt => clt.IsNew);
            RuleFor(clt => clt.Password).NotEmpty().WithMessage("Contraseña es Requerida.")
                .When(clt => clt.IsNew);
            RuleFor(clt => clt.Firstname).NotEmpty().WithMessage("Nombre(s) es Requerido.");
            RuleFor(clt => clt.Lastname).NotEmpty().WithMessage("Apellido(s) es Requerido.");
            RuleFor(clt => clt.Mobile).NotEmpty().WithMessage("Teléfono móvil es requerido.");
            RuleFor(clt => clt.CfId).NotEmpty().WithMessage("Formato de Factura es Requerido.");
            RuleFor(clt => clt.Document).NotEmpty().WithMessage("El documento de identidad es requerido");
            // For an existing client, StateId and SectorId go unchecked, so an edit may leave them
            // empty.
            RuleFor(clt => clt.StateId).NotEmpty().WithMessage("La provincia es requerida.").When(clt => clt.IsNew);
            RuleFor(clt => clt.SectorId).NotEmpty().WithMessage("Sector es Requerido.").When(clt => clt.IsNew);
        }   
    }
}
