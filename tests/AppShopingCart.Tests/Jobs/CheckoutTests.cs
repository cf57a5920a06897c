/*
 * Checks the checkout on the phone against the ShopApi server: the delivery mode, contact, slot,
 * card and points, and the orders the server creates. The phone tests sign in and wait for the
 * pickup badge, and most of them go through AtCheckout, which adds products through the categories
 * and opens the checkout preview. The expected texts depend on the seeded account described below
 * and on a slot date two days ahead. The last three tests need no phone: they run
 * CartOrderValidator, CartValidator and CardValidator on models and compare their messages, in
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Tests.Support;
using AppShopingCart.Validators;
using Xunit;

namespace AppShopingCart.Tests.Jobs
{
    // Delivery mode from the home header, and the checkout with its selectors, on the phone against ShopApi.
    // Seeded: pickup at Tienda Churchill, no pickup contact, address "Casa" (Naco, express), card 1111, 1500 points.
    public class CheckoutTests
    {
        /// <summary>
        /// The slot date as the date picker shows it, two days ahead in dd/MM; the checkout adds
        /// the chosen time range after it.
        /// </summary>
        static readonly string Slot = DateTime.Today.AddDays(2).ToString("dd/MM");

        static Phone SignedIn()
        {
            var phone = Phone.SignedIn();
            // Waiting for the pickup badge makes sure the home has loaded the delivery mode before
            // the test taps anything.
            phone.WaitFor("en Tienda Churchill");
            return phone;
        }

        // Aceite de Soya RD$520 + Arroz Selecto RD$245 (+ the Licuadora, shipped from the central store), then the checkout.
        static Phone AtCheckout(bool homeDelivery = false)
        {
            var phone = SignedIn();
            phone.Do("menu");
            phone.Do("tap Góndolas");
            // Each pair is a category and the product to add from it; the null product skips the
            // Hogar entry unless homeDelivery is set.
            foreach (var (category, product) in new[] { ("Despensa", "Aceite De Soya"), ("Despensa", "Arroz Selecto"), ("Hogar", homeDelivery ? "Licuadora" : null) })
            {
                if (product != null)
                {
                    phone.WaitFor(category);
                    phone.Do("tap " + category);
                    phone.WaitFor(product);
                    phone.Do("select " + product);
                    // The add button appears once the product page has loaded.
                    phone.WaitFor("(Agregar)");
                    phone.Do("tap Agregar");
                    // Adding the item shipped from the central store can raise a popup, which has
                    // to be accepted before the page moves on.
                    if (phone.Screen.Contains("-- popup"))
                    {
                        phone.Do("tap Aceptar");
                    }
                    phone.WaitFor("Subcategorías");
                    // back returns to the gondola list, ready for the next pair.
                    phone.Do("back");
                }
            }
            phone.Do("tap Total");
            phone.Do("tap Proceder a pagar");
            // The checkout preview has loaded once its place-order button appears.
            phone.WaitFor("(Realizar pedido)");
            return phone;
        }

        // The header's selector saves each mode in ShopApi; the header shows it, also after a restart.
        [Fact]
        public void DeliveryModeFromTheHomeHeader()
        {
            using var phone = SignedIn();
            phone.Do("tap Pickup en Tienda Churchill");
            // Confirming with no store selected is refused with a message.
            Assert.Contains("Debe seleccionar un tienda para pickup", phone.Do("tap Confirmar"));
            phone.Do("tap Aceptar");
            phone.Do("select Tienda Naco");
            phone.Do("tap Confirmar");
            phone.WaitFor("Pickup en Tienda Naco");

            phone.Do("tap Pickup en Tienda Naco");
            phone.Do("tap Express");
            // After the second Express tap the screen lists the saved address.
            Assert.Contains("- Casa | Calle Gustavo Mejía Ricart 54", phone.Do("tap Express"));
            phone.Do("tap Aplicar Envio");
            phone.WaitFor("Express en Casa");

            // After the restart the header still shows the mode, which the app reads back from the
            // server.
            phone.Restart();
            phone.WaitFor("Express en Casa");
        }

        // The preview, the validators' messages, then an order that ShopApi creates, all paid
        // with points (no card charged); the order's modify page names who picks it up.
        [Fact]
        public void CheckoutShowsWhatIsMissingThenCreatesTheOrder()
        {
            using var phone = AtCheckout();
            Assert.Contains("Entrega: Pickup", phone.Screen);
            // The seeded mode is pickup; 520 + 245 = 765.
            Assert.Contains("Total: RD$765.00", phone.Screen);
            Assert.Contains("Puntos disponibles: 1500", phone.Screen);

            // With no contact and no slot, both messages show at once.
            var missing = phone.Do("tap Realizar pedido");
            Assert.Contains("Contacto para entrega requerido.", missing);
            Assert.Contains("Se requiere un horario para recogida/entrega", missing);
            phone.Do("tap Aceptar");
            phone.Do("tap Cambiar contacto");
            phone.Do("tap Aplicar Pickup");
            phone.Do("tap Elegir horario");
            phone.Do("tap Seleccionar");
            // With a contact and a slot set, only the card's CVV is still missing.
            Assert.Contains("CVV es Requerido.", phone.Do("tap Realizar pedido"));
            phone.Do("tap Aceptar");

            phone.Do("toggle Usar puntos");
            phone.Do("type ingresa tus puntos aquí 765");
            phone.Do("tap APLICAR");
            // Applying 765 points covers the whole RD$765 total, so no card is charged.
            Assert.Contains("Total: RD$0.00", phone.WaitFor("Puntos aplicados: 765"));
            var done = phone.Do("tap Realizar pedido");
            Assert.Contains("Gracias por su compra!", done);
            Assert.Contains("PEDIDO  100002 | Pickup | Tienda Churchill Av. Winston Churchill 1099, Santo Domingo", done);

            phone.Do("tap Continuar Comprando");
            phone.Do("tap Mis pedidos");
            phone.WaitFor("Pedido # 100002");
            phone.Do("tap button_edit");
            phone.WaitFor("Aceite De Soya");
            // The modify page shows the pickup contact that was applied earlier.
            Assert.Contains("Quien Recoge\nJuan Pérez\n", phone.Do("tap Pedido"));
            phone.Do("tap Cerrar");
            phone.Do("tap Góndola");
            phone.Do("tap Hogar");
            phone.Do("select Licuadora");
            phone.Do("tap Agregar");
            phone.Do("tap Aceptar");
            phone.Do("tap Total");
            // The balance is 1500 − 765 = 735.
            Assert.Contains("Puntos disponibles: 735", phone.Do("tap Proceder a pagar"));
        }

        // The shipping-rate selector (pickup store, delivery, express) and the home-delivery address reach the checkout
        // and ShopApi; an express order needs no time slot.
        [Fact]
        public void ShippingRateStoreAndAddressReachTheCheckout()
        {
            using var phone = AtCheckout(homeDelivery: true);
            // With an item for home delivery, the preview shows no shipping address until one is
            // chosen.
            Assert.Contains("Envío a domicilio: No posee una dirección de envió asignada", phone.Screen);
            phone.Do("tap Cambiar entrega");
            phone.Do("select Tienda Naco");
            Assert.Contains("Tienda Naco", phone.Do("tap Aplicar Pickup"));
            phone.Do("tap Cambiar entrega");
            phone.Do("tap Delivery");
            var delivery = phone.Do("tap Aplicar Envio");
            Assert.Contains("Entrega: Delivery", delivery);
            // Switching to Delivery fills in the seeded address.
            Assert.Contains("Calle Gustavo Mejía Ricart 54 Apto. 3B", delivery);

            phone.Do("tap Cambiar dirección");
            Assert.Contains("Envío a domicilio: Calle Gustavo Mejía Ricart 54", phone.Do("tap Usar esta Dirección"));
            phone.Do("tap Cambiar entrega");
            phone.Do("tap Express");
            Assert.Contains("Entrega: Express", phone.Do("tap Aplicar Envio"));
            phone.Do("type CVV 123");
            // The express order needs no slot, so the CVV was the only thing still missing.
            Assert.Contains("- PEDIDO  100002 | Express | Calle Gustavo Mejía Ricart 54", phone.Do("tap Realizar pedido"));
        }

        // A new contact added from the popup, then chosen in it.
        [Fact]
        public void PickupContactIsAddedAndChosen()
        {
            using var phone = AtCheckout();
            phone.Do("tap Cambiar contacto");
            phone.Do("tap Agregar un contacto");
            phone.Do("type Alias Hermana");
            phone.Do("type Nombre(s) María");
            phone.Do("type Apellido(s) Gómez");
            phone.Do("type Teléfono 8095550177");
            phone.Do("type Correo electrónico maria@shop.example");
            phone.Do("type document 00100000009");
            phone.Do("tap Actualizar");
            // The new contact appears in the popup under its alias with its full name.
            Assert.Contains("- Hermana | María Gómez", phone.Do("tap Cambiar contacto"));
            phone.Do("select Hermana");
            Assert.Contains("Recoge: María Gómez", phone.Do("tap Aplicar Pickup"));
        }

        // ShopApi's dates and slots; a sold-out slot is marked; the chosen one shows in the checkout.
        [Fact]
        public void DateAndTimeSlotAreChosen()
        {
            using var phone = AtCheckout();
            // The first slot of the first date is sold out.
            Assert.Contains("- 8:00 AM - 10:00 AM | Agotado", phone.Do("tap Elegir horario"));
            phone.Do("select 8:00 AM - 10:00 AM");
            var kept = phone.Do("tap Seleccionar"); // the sold-out slot is not taken
            // The next free slot stays selected.
            Assert.Contains(" 10:00 AM - 12:00 PM", kept);
            Assert.DoesNotContain("8:00 AM", kept);
            phone.Do("tap Elegir horario");
            phone.Do("pick picker " + Slot);
            // No slot is sold out on the later date.
            Assert.DoesNotContain("Agotado", phone.Screen);
            phone.Do("select 2:00 PM - 4:00 PM");
            Assert.Contains(Slot + " 2:00 PM - 4:00 PM", phone.Do("tap Seleccionar"));
        }

        // A new card through CardValidator (a wrong number first), then picking the saved one again.
        [Fact]
        public void CardIsAddedThenAnotherPicked()
        {
            using var phone = AtCheckout();
            phone.Do("tap Cambiar tarjeta");
            phone.Do("select Agregar nueva tarjeta");
            // This number fails the Luhn check; the same digits ending in 4 pass it.
            phone.Do("type Número de tarjeta 5555555555554440");
            phone.Do("type Nombre en la tarjeta ANA PEREZ");
            // An expiry year two years ahead.
            phone.Do("pick ccyear " + (DateTime.Today.Year + 2));
            // The CVV field's label is read from the screen line after the year picker, because
            // typing addresses a field by its label.
            var cvv = System.Text.RegularExpressions.Regex.Match(phone.Screen, @"<ccyear: [^>]*>\n\[([^:]*):").Groups[1].Value;
            phone.Do("type " + cvv + " 321");
            Assert.Contains("Número tarjeta de crédito/débito inválido.", phone.Do("tap Agregar tarjeta"));
            phone.Do("tap Aceptar");
            phone.Do("type Número de tarjeta 5555555555554444");
            Assert.Contains("Tarjeta: XXXX-XXXX-XXXX-4444", phone.Do("tap Agregar tarjeta"));

            phone.Do("tap Cambiar tarjeta");
            phone.Do("select 1111");
            // The saved card is shown again once it is picked.
            Assert.Contains("Tarjeta: XXXX-XXXX-XXXX-1111", phone.Do("tap Agregar tarjeta"));
        }

        // The popup's limits: under 100, above the balance, above the order amount.
        [Fact]
        public void PointsOutsideTheLimitsAreRefused()
        {
            using var phone = AtCheckout(homeDelivery: true);
            phone.Do("toggle Usar puntos");
            // Each amount breaks one limit: 50 is under the 100 minimum, 1600 is above the 1500
            // balance and 9000 is above the order amount.
            foreach (var (points, message) in new[] { ("50", "mayor o igual a 100 puntos"), ("1600", "mayor a los de puntos disponibles"), ("9000", "mayor al monto de la orden") })
            {
                phone.Do("type ingresa tus puntos aquí " + points);
                Assert.Contains(message, phone.Do("tap APLICAR"));
                // The message is dismissed before the next amount is tried.
                phone.Do("tap Ok");
            }
        }

        // The confirmation lists each order ShopApi created, with its code, shipping, store or address, and slot.
        [Fact]
        public void ConfirmationListsEachOrder()
        {
            using var phone = AtCheckout(homeDelivery: true);
            phone.Do("tap Cambiar contacto");
            phone.Do("tap Aplicar Pickup");
            phone.Do("tap Elegir horario");
            phone.Do("pick picker " + Slot);
            phone.Do("select 2:00 PM - 4:00 PM");
            phone.Do("tap Seleccionar");
            phone.Do("tap Cambiar dirección");
            phone.Do("tap Usar esta Dirección");
            phone.Do("type CVV 123");
            var done = phone.Do("tap Realizar pedido");
            Assert.Contains("- PEDIDO  100002 | Pickup | Tienda Churchill Av. Winston Churchill 1099, Santo Domingo | " + DateTime.Today.AddDays(2).ToString("dd/MM/yyyy") + " 2:00 PM - 4:00 PM", done);
            // With a pickup slot and a delivery address, the cart splits into two orders with
            // consecutive codes: the pickup one with its slot and the home-delivery one.
            Assert.Contains("- PEDIDO  100003 | Delivery a domicilio | Calle Gustavo Mejía Ricart 54", done);
            // Continuing shopping goes back to the gondola page.
            Assert.Contains("== Góndola", phone.Do("tap Continuar Comprando"));
        }

        static string[] Messages(FluentValidation.Results.ValidationResult result)
        {
            // Keeps the validator's order, so tests compare the exact list of messages.
            return result.Errors.Select(e => e.ErrorMessage).ToArray();
        }

        // The order rules: what each shipping type needs (express needs no slot).
        [Fact]
        public void CartOrderValidatorAsksWhatEachShippingTypeNeeds()
        {
            var validator = new CartOrderValidator();
            Assert.Equal(new[] { "Se requiere un tipo de entrega.", "Contacto para entrega requerido.", "Dirección de entrega obligatorio.", "Se requiere un horario para recogida/entrega" },
                Messages(validator.Validate(new CheckoutOrder { ShippingRateType = "P" })));
            Assert.Equal(new[] { "Dirección para entrega requerida.", "Se requiere un horario para recogida/entrega" },
                Messages(validator.Validate(new CheckoutOrder { ShippingRateType = "D", ShippingRateId = "bf34" })));
            // Express with a rate id is valid with nothing else set.
            Assert.True(validator.Validate(new CheckoutOrder { ShippingRateType = "DE", ShippingRateId = "bf34" }).IsValid);
            // Pickup is valid once the rate, the contact, the store and the slot are all set.
            Assert.True(validator.Validate(new CheckoutOrder { ShippingRateType = "P", ShippingRateId = "d5c7", PickupId = "k-juan", LocationId = "st", LocationSlotId = "1" }).IsValid);
        }

        // The payment rules: method, card and CVV; the confirmation amount only for an unconfirmed card.
        [Fact]
        public void CartValidatorAsksForThePayment()
        {
            var validator = new CartValidator();
            Assert.Equal(new[] { "Se requiere un método de pago", "Se requiere una tarjeta de crédito.", "CVV es Requerido.", "Monto de Confirmacion." },
                Messages(validator.Validate(new Checkout { Payment = new CheckoutPayment() })));
            // A confirmed card with its CVV and a payment method passes without the amount.
            Assert.True(validator.Validate(new Checkout { FormPaymentId = "fp-cc", Payment = new CheckoutPayment { CreditCartId = "cc-visa", CreditCartCVV = "123", CreditCartConfirmed = true } }).IsValid);
        }

        // The card rules: a Luhn-valid number, owner, CVV, month 1–12, a year not past.
        [Fact]
        public void CardValidatorChecksNumberDateAndCvv()
        {
            var validator = new CardValidator();
            // A card that expires in December of the current year is still valid.
            var card = new CreditCard { Number = "5555555555554444", Owner = "ANA PEREZ", CVV = "321", ExpirationMonth = "12", ExpirationYear = DateTime.Today.Year.ToString() };
            Assert.True(validator.Validate(card).IsValid);
            card.Number = "5555555555554440";
            card.ExpirationMonth = "13";
            card.ExpirationYear = (DateTime.Today.Year - 1).ToString();
            card.CVV = "";
            // Four faults give four messages in order: the failed Luhn digit, the empty CVV, month
            // 13 and last year.
            Assert.Equal(new[] { "Número tarjeta de crédito/débito inválido.", "CVV es es requerido.", "Mes de es es es requerido.", "Año es es requerido." }, Messages(validator.Validate(card)));
        }
    }
}
