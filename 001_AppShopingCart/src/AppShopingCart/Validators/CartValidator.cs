/*
 * Holds two checkout validators. CartValidator checks payment data on a Checkout.
 * CartOrderValidator checks delivery data on a CheckoutOrder. Which delivery fields are required
 * depends on the exact ShippingRateType code.
 */
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Services.Dto;
using FluentValidation;
using Genesis.Logging;

namespace AppShopingCart.Validators
{
    public class CartValidator : AbstractValidator<Checkout>
    {
        public CartValidator()
        {
            RuleFor(c => c.FormPaymentId).NotEmpty().WithMessage("Se requiere un método de pago"); 
            RuleFor(c => c.Payment.CreditCartId).NotEmpty().WithMessage("Se requiere una tarjeta de crédito.");
            RuleFor(c => c.Payment.CreditCartCVV).NotEmpty().WithMessage("CVV es Requerido.");
            // The When clause scopes only this rule. A confirmation amount is required just while
            // the payment is not yet marked as confirmed.
            RuleFor(c => c.Payment.CreditCartConfirmAmount).NotEmpty().WithMessage("Monto de Confirmacion.")
                .When(c => !c.Payment.CreditCartConfirmed);
        }
    }

    public class CartOrderValidator : AbstractValidator<CheckoutOrder>
    {
        public CartOrderValidator()
        {
            RuleFor(c => c.ShippingRateId).NotEmpty().WithMessage("Se requiere un tipo de entrega.");
            // Code "HD" requires an address but no time slot. Code "D" requires both. Code "P"
            // instead requires a pickup contact, a location and a slot. Any other code needs only
            // ShippingRateId. Equals is case-sensitive, so "d" matches nothing.
            RuleFor(c => c.AddressId).NotNull().WithMessage("Dirección para entrega requerida.")
                .When(c => c.ShippingRateType.Equals("D") || c.ShippingRateType.Equals("HD"));
            RuleFor(c => c.PickupId).NotNull().WithMessage("Contacto para entrega requerido.")
                .When(c => c.ShippingRateType.Equals("P"));
            RuleFor(c => c.LocationId).NotNull().WithMessage("Dirección de entrega obligatorio.")
                         .When(c => c.ShippingRateType.Equals("P"));
            RuleFor(c => c.LocationSlotId).NotEmpty().WithMessage("Se requiere un horario para recogida/entrega")
                         .When(c => c.ShippingRateType.Equals("D") || c.ShippingRateType.Equals("P"));
        }
    }
}
