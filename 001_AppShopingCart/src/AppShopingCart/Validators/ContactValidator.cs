/*
 * Rejects a ContactDto unless its Tag, FirstName, LastName, Phone and Document are all non-empty.
 */
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Services.Dto;
using FluentValidation;

namespace AppShopingCart.Validators
{
    public class ContactValidator : AbstractValidator<ContactDto>
    {
        public ContactValidator()
        {
            // The rules are independent and use the default cascade, so one validation run reports
            // every missing field at once.
            RuleFor(contact => contact.Tag)
                .NotEmpty().WithMessage("Alias es Requerido.");    
            RuleFor(contact => contact.FirstName)
                .NotEmpty().WithMessage("Nombre es Requerido");
            RuleFor(contact => contact.LastName)
                .NotEmpty().WithMessage("Apellido es Requerido");
            RuleFor(contact => contact.Phone)
                .NotEmpty().WithMessage("Telefono es Requerido");
            RuleFor(contact => contact.Document)
                .NotEmpty().WithMessage("Documento es Requerido");
        }
    }
}
