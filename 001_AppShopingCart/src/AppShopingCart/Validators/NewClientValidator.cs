// Rules of the sign-up form (RegisterViewModel) and the Dominican cédula check.
using System.Linq;
using AppShoppingCart.Models;
using FluentValidation;

namespace AppShopingCart.Validators
{
    /// <summary>
    /// Each RuleFor starts its own chain, so every failing rule adds its own message. Account is
    /// checked by two separate chains.
    /// </summary>
    public class NewClientValidator : AbstractValidator<RegisterRequest>
    {
        public NewClientValidator()
        {
            RuleFor(c => c.Account).NotEmpty().WithMessage("Usuario es Requerido.");
            RuleFor(c => c.Account).EmailAddress().WithMessage("Usuario no es un correo valido.");
            RuleFor(c => c.Password).NotEmpty().WithMessage("Contraseña es Requerida.");
            RuleFor(c => c.FirstName).NotEmpty().WithMessage("Nombre(s) es Requerido.");
            RuleFor(c => c.LastName).NotEmpty().WithMessage("Apellido(s) es Requerido.");
            RuleFor(c => c.Mobile).NotEmpty().WithMessage("Teléfono móvil es requerido.");
            RuleFor(c => c.DgiiCfId).NotEmpty().WithMessage("Formato de Factura es Requerido.");
            RuleFor(c => c.Document).NotEmpty().WithMessage("El documento de identidad es requerido");
            // NotEmpty also rejects the default value of the property's type, so if these ids are
            // numeric, 0 fails as well as null.
            RuleFor(c => c.StateId).NotEmpty().WithMessage("La provincia es requerida.");
            RuleFor(c => c.SectorId).NotEmpty().WithMessage("Sector es Requerido.");
        }
    }
}

namespace AppShopingCart
{
    public static class Functions
    {
        /// <summary>True for an 11-digit cédula whose last digit is the Luhn-like check digit of the first ten (weights 1,2,1,2…).</summary>
        public static bool Valida_Cedula(this string cedula)
        {
            // Null becomes empty and then returns false below. Only hyphens are removed, and Trim
            // strips only outer whitespace, so inner spaces fail the digit check.
            var digits = (cedula ?? string.Empty).Replace("-", "").Trim();
            if (digits.Length != 11 || !digits.All(char.IsDigit))
                return false;
            int sum = 0;
            for (int i = 0; i < 10; i++)
            {
                int p = (digits[i] - '0') * (i % 2 == 0 ? 1 : 2);
                // Adding the two digits of p folds doubled values above 9; for example, 6×2=12
                // adds 3.
                sum += p / 10 + p % 10;
            }
            // Example for 1234567890: the products 1,4,3,8,5,12,7,16,9,0 fold to a sum of 47, so
            // the eleventh digit must be (10−7)%10=3.
            return (10 - sum % 10) % 10 == digits[10] - '0';
        }
    }
}
