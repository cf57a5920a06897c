/*
 * Covers pickup contacts, addresses, cards, the account page, profile editing, password change and
 * account cancellation. Each is driven through Phone as a signed-in user and checked by the screen
 * text, toasts and alerts it returns. Other tests call AddressValidator, ContactValidator,
 * ClientValidator and PasswordChangeViewModel directly. The view-model test resolves its dialogs
 * from Splat, where Alerts puts a recorder of every message. InfoTests uses that same recorder,
 * and sharing the global locator is why the class sits in the "Splat" collection.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using AppShopingCart.Account;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Services.Interfaces;
using AppShopingCart.Tests.Support;
using AppShopingCart.Validators;
using Splat;
using Xunit;

namespace AppShopingCart.Tests.Jobs
{
    // Pickup contacts, addresses, cards, my account, edit profile, change password, cancel the account.
    [Collection("Splat")]
    public class MyAccountTests
    {
        // An empty new address gets AddressValidator's messages; the saved one is edited, then deleted after its confirmation.
        [Fact]
        public void EditsAndDeletesAnAddress()
        {
            // The seeded account has a single address, "Casa", which is the one edited and deleted
            // below.
            using var phone = Phone.SignedIn();
            phone.Open("Mis direcciones", "- Casa | Calle Gustavo Mejía Ricart 54");
            phone.Do("tap Agregar dirección");
            phone.WaitFor("Nueva dirección");
            // AddressValidator's three messages arrive in one alert, in the validator's order.
            Assert.Contains("Alias es Requerido. Sector es Requerido Dirección (Calle / Número) es Requerido", phone.Do("tap Guardar"));
            phone.Do("tap Aceptar");
            // The empty new-address form is closed before the seeded address is edited.
            phone.Do("tap Cerrar");
            phone.Do("tap Editar");
            phone.WaitFor("Editar dirección");
            phone.Do("type Alias Casa de Ana");
            phone.Do("tap Guardar");
            // The list is read when the save toast shows, and must already carry the new alias.
            Assert.Contains("- Casa de Ana | Calle Gustavo Mejía Ricart 54", phone.WaitFor("toast: Dirección guardada."));

            // The confirmation names the address by its current alias, so the edit above had to
            // take effect first.
            Assert.Contains("¿Estas seguro que deseas borrar la dirección (Casa de Ana) ?", phone.Do("tap Eliminar"));
            phone.Do("tap Si");
            // Once the only address is gone, the list shows its empty text.
            var screen = phone.WaitFor("No has tenido un registro de direcciones");
            Assert.DoesNotContain("Casa de Ana", screen);
        }

        // A card is added (after the form's own message for empty fields), edited and deleted with its confirmation.
        [Fact]
        public void AddsEditsAndDeletesCards()
        {
            using var phone = Phone.SignedIn();
            phone.Open("Mis tarjetas", "XXXX-XXXX-XXXX-1111");
            // The cards page's add button is labelled "Agregar dirección", as it stands.
            phone.Do("tap Agregar dirección");
            Assert.Contains("Nombre de tarjeta es requerido", phone.Do("tap Guardar"));
            phone.Do("tap Aceptar");
            // The number is typed with spaces, and the list shows it masked down to its last four
            // digits, XXXX-XXXX-XXXX-0004.
            phone.Do("type Número de tarjeta 5500 0000 0000 0004");
            phone.Do("type Nombre en la tarjeta Ana Perez");
            phone.Do("type MM/YY 11/29");
            phone.Do("type CVV 123");
            phone.Do("tap Guardar");
            // Each card line reads as masked number, "vencimiento", holder and expiry.
            Assert.Contains("XXXX-XXXX-XXXX-0004 | vencimiento | Ana Perez | 11/29", phone.WaitFor("toast: Tarjeta guardada"));

            // The first {Edit} on the list belongs to the seeded card 1111, which the form shows
            // masked.
            phone.Do("tap {Edit}");
            phone.WaitFor("[Número de tarjeta: XXXX-XXXX-XXXX-1111]");
            phone.Do("type Nombre en la tarjeta Ana M Perez");
            phone.Do("type MM/YY 10/31");
            phone.Do("tap Guardar");
            Assert.Contains("XXXX-XXXX-XXXX-1111 | vencimiento | Ana M Perez | 10/31", phone.WaitFor("toast: Tarjeta actualizada."));

            // The double space in "la  tarjeta" is part of the app's text.
            Assert.Contains("¿Estas seguro que deseas borrar la  tarjeta XXXX-XXXX-XXXX-1111 ?", phone.Do("tap {Delete}"));
            phone.Do("tap Si");
            // After the deletion toast, no line with 1111 is left on the list.
            Assert.DoesNotContain("XXXX-XXXX-XXXX-1111", phone.WaitFor("toast: Tarjeta eliminada."));
        }

        // From the checkout's contact list a pickup contact is added; a wrong cédula gets the app's own message.
        [Fact]
        public void AddsAPickupContactFromTheCheckout()
        {
            using var phone = Phone.SignedIn();
            phone.Open("Especiales", "- Aceite De Soya");
            phone.Do("select Aceite De Soya");
            phone.WaitFor("(Agregar)");
            phone.Do("tap Agregar");
            phone.Do("tap Cerrar");
            phone.Open("Mi carrito", "Aceite De Soya");
            phone.Do("tap Proceder a pagar");
            phone.WaitFor("(Cambiar contacto)");
            phone.Do("tap Cambiar contacto");
            // The seeded pickup contact is "Esposo | Juan Pérez".
            phone.WaitFor("- Esposo | Juan Pérez");
            phone.Do("tap Agregar un contacto");
            phone.WaitFor("[Alias: ]");
            // An empty contact form gets the form's own message first, before any cédula check.
            Assert.Contains("Alias es Requerido. Nombre es Requerido", phone.Do("tap Actualizar"));
            phone.Do("tap Aceptar");
            phone.Do("type Alias Hermana");
            phone.Do("type Nombre(s) Rosa");
            phone.Do("type Apellido(s) Pérez");
            phone.Do("type Teléfono 8095550177");
            phone.Do("type document 00100000008");
            // The app writes the cédula in its message as 3-7-1 digits: 00100000008 becomes
            // 001-0000000-8.
            Assert.Contains("La Cedula 001-0000000-8 no es valida.", phone.Do("tap Actualizar"));
            phone.Do("tap Aceptar");
            // Changing only the last digit gives a cédula the app accepts.
            phone.Do("type document 00100000009");
            phone.Do("tap Actualizar");
            phone.WaitFor("toast: Contacto guardado.");
            phone.Do("tap Cambiar contacto");
            // The new contact shows in the checkout's list as alias and full name.
            phone.WaitFor("- Hermana | Rosa Pérez");
        }

        // My account shows ShopApi's points and balances; the profile is edited there (the cédula checked first).
        [Fact]
        public void ShowsTheAccountAndEditsTheProfile()
        {
            using var phone = Phone.SignedIn();
            // The account page is awaited by its points line; its balances are shown with a
            // thousands separator, 1500 as "1,500".
            var account = phone.Open("Mi cuenta", "Puntos: 1500");
            Assert.Contains("Balance: 1,500", account);
            Assert.Contains("Quanemex Cash: 2,500", account);
            phone.Do("tap Editar cuenta");
            // The edit form is awaited by the invoice type already set on the profile.
            phone.WaitFor("<Tipo de factura: Factura de Consumo>");
            phone.Do("type Nombre(s) Ana María");
            // Cédula is picked as the document type, so the document is checked as a cédula on
            // update.
            phone.Do("pick Tipo de documento Cédula");
            phone.Do("type Documento 40220123456");
            // 40220123456 is refused, written 402-2012345-6; 40220123455 is accepted below.
            Assert.Contains("La Cedula 402-2012345-6 no es valida.", phone.Do("tap Actualizar"));
            phone.Do("tap Aceptar");
            phone.Do("type Documento 40220123455");
            phone.Do("tap Actualizar");
            // Saving returns to "Mi cuenta" with a toast, and no error alert may show on that
            // screen.
            var back = phone.WaitFor("toast: Sus datos fueron actualizados.");
            Assert.Contains("== Mi cuenta", back);
            Assert.DoesNotContain("Ha ocurrido un error", back);
            // The account page is awaited until it shows the edited first name, which must appear
            // with the surname.
            Assert.Contains("Ana María Pérez", phone.WaitFor("Ana María"));
        }

        // The page's checks, ShopApi's answer for a wrong current password, then the new password at the next sign-in.
        [Fact]
        public void ChangesThePassword()
        {
            using var phone = Phone.SignedIn();
            phone.Open("Mi cuenta", "(Cambiar contraseña)");
            phone.Do("tap Cambiar contraseña");
            phone.WaitFor("[Contraseña actual: ]");
            phone.Do("type Contraseña actual Demo1234");
            phone.Do("type Nueva contraseña Nueva5678");
            // The confirmation is one character short of the new password, so the page refuses
            // before ShopApi is asked.
            phone.Do("type Confirmar nueva contraseña Nueva567");
            Assert.Contains("Contraseña nueva y la confirmacion son diferentes", phone.Do("tap Cambiar contraseña"));
            phone.Do("tap Aceptar");
            phone.Do("type Contraseña actual Otra1234");
            phone.Do("type Confirmar nueva contraseña Nueva5678");
            // With the confirmation fixed, a wrong current password reaches ShopApi, and this
            // message is ShopApi's refusal.
            Assert.Contains("La contraseña actual es incorrecta.", phone.Do("tap Cambiar contraseña"));
            phone.Do("tap Aceptar");
            phone.Do("type Contraseña actual Demo1234");
            // With the right current password the change goes through.
            Assert.Contains("Su contraseña fue cambiada.", phone.Do("tap Cambiar contraseña"));
            phone.Do("tap Aceptar");

            // Signing out and back in shows which password the server now holds.
            phone.Do("menu");
            phone.Do("tap Cerrar sesión");
            phone.Do("tap Sí");
            phone.Do("select Iniciar sesión");
            phone.Do("type Correo electrónico demo@shop.example");
            // Typing the password alone brings the sign-in answer; the old password is refused.
            Assert.Contains("Usuario o contraseña incorrectos.", phone.Do("type Contraseña Demo1234"));
            phone.Do("tap Aceptar");
            phone.Do("type Contraseña Nueva5678");
            // The new password signs in, and the menu shows the user's name, "ANA".
            Assert.Contains("ANA", phone.Do("menu"));
        }

        // "Eliminar cuenta" waits for the password and the reason; then the account is gone and the app is back at its root.
        [Fact]
        public void CancelsTheAccount()
        {
            using var phone = Phone.SignedIn();
            phone.Open("Mi cuenta", "(Eliminar cuenta)");
            phone.Do("tap Eliminar cuenta");
            phone.WaitFor("(~Eliminar cuenta~)");
            // "(~...~)" marks a disabled button: after only the password, the button is still
            // disabled, so it waits for the reason too.
            Assert.Contains("(~Eliminar cuenta~)", phone.Do("type Contraseña Demo1234"));
            phone.Do("type Motivo Ya no la uso");
            phone.Do("tap Eliminar cuenta");
            // Once cancelled, the app is back at the sign-in page.
            phone.WaitFor("¿Olvidaste tu contraseña?");
            phone.Do("type Correo electrónico demo@shop.example");
            // The cancelled account's credentials are refused.
            Assert.Contains("Usuario o contraseña incorrectos.", phone.Do("type Contraseña Demo1234"));
        }

        /// <summary>
        /// The validators' messages are compared as ordered sequences, so they must come in the
        /// validators' own order. A minimal filled-in object must pass each validator.
        /// </summary>
        [Fact]
        public void AddressAndContactValidatorsNameTheMissingFields()
        {
            Assert.Equal(new[] { "Alias es Requerido.", "Sector es Requerido", "Dirección (Calle / Número) es Requerido" },
                new AddressValidator().Validate(new Address()).Errors.Select(e => e.ErrorMessage));
            Assert.True(new AddressValidator().Validate(new Address { Tag = "Casa", Sector = "Naco", Address1 = "Calle 1" }).IsValid);

            Assert.Equal(new[] { "Alias es Requerido.", "Nombre es Requerido", "Apellido es Requerido", "Telefono es Requerido", "Documento es Requerido" },
                new ContactValidator().Validate(new ContactDto()).Errors.Select(e => e.ErrorMessage));
            Assert.True(new ContactValidator().Validate(new ContactDto { Tag = "A", FirstName = "B", LastName = "C", Phone = "1", Document = "2" }).IsValid);
        }

        // An edit (IsNew false) needs no password, e-mail form, province or sector; a new client does.
        [Fact]
        public void ClientValidatorAsksMoreOfANewClient()
        {
            // IsNew is left at its default here, and this edit passes without an e-mail-form
            // username, a password, a province or a sector.
            var edit = new Clients { Username = "ana", Firstname = "Ana", Lastname = "Pérez", Mobile = "829", CfId = "cf", Document = "402" };
            Assert.True(new ClientValidator().Validate(edit).IsValid);
            edit.IsNew = true;
            // With IsNew set, "ana" fails the e-mail rule, and the missing password, province and
            // sector are reported, in that order.
            Assert.Equal(new[] { "Usuario no es un correo valido.", "Contraseña es Requerida.", "La provincia es requerida.", "Sector es Requerido." },
                new ClientValidator().Validate(edit).Errors.Select(e => e.ErrorMessage));
            // An empty client gets six required-field messages. The e-mail-form rule adds nothing
            // here, since the empty username is already reported as required and the client is not
            // new.
            Assert.Equal(new[] { "Usuario es Requerido.", "Nombre(s) es Requerido.", "Apellido(s) es Requerido.", "Teléfono móvil es requerido.",
                "Formato de Factura es Requerido.", "El documento de identidad es requerido" },
                new ClientValidator().Validate(new Clients()).Errors.Select(e => e.ErrorMessage));
        }

        // The password page's checks add up (one line each) and stop before ShopApi is asked.
        [Fact]
        public async Task PasswordChangeChecksAddUp()
        {
            // The recorder is registered before the view model is built, so the view model's
            // dialog service resolves to it.
            var dialog = Alerts.Use();
            var vm = new PasswordChangeViewModel(null);

            // The first submit has every field empty.
            await vm.SubmitUpdateTask(CancellationToken.None);
            vm.CurrentPassword = "Demo1234";
            vm.NewPassword = "Demo1234";
            vm.ConfirmNewPassword = "Demo1234";
            // The second submit has all three fields the same valid value.
            await vm.SubmitUpdateTask(CancellationToken.None);

            // The empty submit gives one alert with one line per failed check, each ended by a
            // newline. Empty current and new passwords count as equal, so the "deben ser
            // diferentes" check fails too. RemoveEmptyEntries drops the empty piece after the last
            // newline.
            Assert.Equal(new[] { "Contraseña Actual es Requerida", "Contraseña Nueva es Requerida", "Contraseña nueva y actual deben ser diferentes" },
                dialog.Messages[0].Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
            // With equal passwords, only the difference check fails, and its line keeps its
            // trailing newline.
            Assert.Equal("Contraseña nueva y actual deben ser diferentes" + Environment.NewLine, dialog.Messages[1]);
        }

        // Records the alerts of the view models a test builds (BaseViewModel takes its IDialogService from Splat).
        internal sealed class Alerts : IDialogService
        {
            /// <summary>
            /// Holds every message shown, in order, across all calls made by the view models.
            /// </summary>
            public readonly System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();

            /// <summary>
            /// RegisterConstant puts this recorder in Splat's global locator; anything resolving
            /// IDialogService afterwards gets it, until another registration replaces it.
            /// </summary>
            public static Alerts Use()
            {
                var alerts = new Alerts();
                Locator.CurrentMutable.RegisterConstant<IDialogService>(alerts);
                return alerts;
            }

            /// <summary>
            /// Toasts and alerts go into the same list, and alert titles are dropped: only the
            /// message text is kept.
            /// </summary>
            public void ShowToast(string message) => Messages.Add(message);

            public void ShowAlert(string title, string message) => Messages.Add(message);

            public Task ShowAlertAsync(string title, string message, CancellationToken ct = default)
            {
                Messages.Add(message);
                return Task.CompletedTask;
            }

            /// <summary>
            /// Confirm, Prompt and the loading calls record nothing, so a test here sees only
            /// toasts and alerts.
            /// </summary>
            public void Confirm(ConfirmConfig config)
            {
            }

            public void Prompt(PromptConfig config)
            {
            }

            public void ShowLoading(string title)
            {
            }

            public void HideLoading()
            {
            }
        }
    }
}
