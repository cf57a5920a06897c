/*
 * Drives the app through Phone, by text commands and the screen text it returns, for loyalty
 * points, notifications, stores, the site's information pages, WhatsApp help and the pickup
 * check-in. A last test calls LoyaltyViewModel directly, with MyAccountTests.Alerts recording its
 * dialog messages. Alerts registers itself in Splat's global locator, so this class joins the
 * "Splat" collection and xUnit runs it one test at a time with the other classes there.
 * System.Reactive.Linq is what lets the test await the command's IObservable result.
 */
using System.Reactive.Linq;
using System.Threading.Tasks;
using AppShopingCart.Tests.Support;
using AppShopingCart.Tools;
using Xunit;

namespace AppShopingCart.Tests.Jobs
{
    // Loyalty points, notifications, our stores, the information pages, WhatsApp help and the pickup check-in.
    // LocationPage has no test: its menu entry FinderShop is in no menu group, so nothing opens it.
    [Collection("Splat")]
    public class InfoTests
    {
        /// <summary>
        /// A new Phone first shows the sign-in page (its "¿Olvidaste tu contraseña?" link). A guest
        /// start therefore waits for that page, backs out of it, and waits for the gondola tab
        /// before the test goes on.
        /// </summary>
        static Phone Start(bool signIn)
        {
            if (signIn)
            {
                // The signed-in start is left entirely to Phone.SignedIn; nothing else is waited
                // for here.
                return Phone.SignedIn();
            }
            var phone = new Phone();
            // Waiting before "back" matters: pressing it before the sign-in page is up would act
            // on whatever page is showing.
            phone.WaitFor("¿Olvidaste tu contraseña?");
            phone.Do("back");
            phone.WaitFor("Góndola");
            return phone;
        }

        // A guest asks by card and document (the page's checks first, then ShopApi's answer); signed in, the
        // profile's card shows with its EAN-13 barcode.
        [Fact]
        public void ShowsLoyaltyPoints()
        {
            using (var guest = Start(false))
            {
                guest.Open("Siremás", "(Consulta)");
                // With nothing typed, the card check fails first, so the document message cannot
                // show yet.
                Assert.Contains("Siremás es incorrecta o esta incompleta.", guest.Do("tap Consulta"));
                guest.Do("tap Aceptar");
                // 13 characters pass the card check, so the 5-character document "00100" is the
                // next thing to fail (the document needs 7 or more).
                guest.Do("type Siremás 2900000056787");
                guest.Do("type Documento 00100");
                Assert.Contains("Documento es incorrecto o esta incompleto.", guest.Do("tap Consulta"));
                guest.Do("tap Aceptar");
                // An 11-digit document passes the page's length checks, so this time the refusal
                // is ShopApi's answer for a card and document that don't match.
                guest.Do("type Documento 00100000008");
                Assert.Contains("Tarjeta Siremás o documento incorrecto.", guest.Do("tap Consulta"));
                guest.Do("tap Aceptar");
                guest.Do("type Documento 00100000009");
                guest.Do("tap Consulta");
                // The result page is awaited by the holder's name, and the same screen text must
                // also hold the 320 points.
                Assert.Contains("320", guest.WaitFor("Luis Gómez"));
            }
            using var phone = Start(true);
            // Signed in, no form is filled: the page goes straight to the profile's card, shown by
            // its barcode value.
            var card = phone.Open("Siremás", "barcode: 2900000012349");
            Assert.Contains("Ana Pérez", card);
            Assert.Contains("1500", card);
            // The movement line reads as store, date, points and running balance, and its last
            // value matches the 1500 shown above.
            Assert.Contains("- Compra en Tienda Churchill | 2024-04-20 | 500 | 1500", card);
        }

        // The home's message line and the cart's both open the notifications from ShopApi.
        [Fact]
        public void OpensNotificationsFromHomeAndCart()
        {
            using var phone = Start(true);
            // The home's message line is found by its text, "2 mensajes pendientes".
            phone.Do("tap 2 mensajes pendientes");
            phone.WaitFor("- Ofertas De La Semana");
            phone.Do("tap Cerrar");
            // A product is added first, so the cart that is opened next has an item in it.
            phone.Open("Especiales", "- Aceite De Soya");
            phone.Do("select Aceite De Soya");
            phone.WaitFor("(Agregar)");
            phone.Do("tap Agregar");
            phone.Do("tap Cerrar");
            phone.Open("Mi carrito", "mensajes pendientes");
            phone.Do("tap mensajes pendientes");
            // The cart's message line must open the same list, with both notifications in it.
            Assert.Contains("- Delivery Express", phone.WaitFor("- Ofertas De La Semana"));
        }

        // Picking a store shows its detail; its phone and WhatsApp go to the device.
        [Fact]
        public void PicksAStoreAndCallsIt()
        {
            using var phone = Start(false);
            // Open waits for the first store's address; the list text returned must also name
            // Tienda Santiago.
            Assert.Contains("- Tienda Santiago", phone.Open("Nuestras tiendas", "Av. Winston Churchill 1099"));
            phone.Do("select Tienda Naco");
            phone.WaitFor("Av. Tiradentes 32");
            // Tapping the number gives no dialog; the Phone screen reports the tel: URI handed to
            // the device.
            Assert.Contains("opened: tel:8095550120", phone.Do("tap 8095550120"));
            // The WhatsApp URI carries the store's number with an empty text parameter.
            Assert.Contains("opened: whatsapp://send?phone=+15555550101&text=", phone.Do("tap +15555550101"));
        }

        // Each information entry opens its page of the site (SHOP_SITE_URL).
        [Fact]
        public void OpensTheInformationPagesOfTheSite()
        {
            using var phone = Start(false);
            // Each pair holds a menu entry's label and the path that entry should open under the
            // site.
            foreach (var (entry, path) in new[] { ("Promociones", "promotions"), ("Quanemex DRALEZA", "draleza"), ("Zonas de Cobertura", "zona-cobertura"),
                ("Sobre nosotros", "sobre-nosotros"), ("Contáctanos", "contactus"), ("Términos y condiciones", "terminos-y-condiciones") })
            {
                // The site URL the app opens is the test server's own URL, so every expected page
                // is ServerUrl + "/site/mobile/" + path.
                phone.Open(entry, "web: " + phone.ServerUrl + "/site/mobile/" + path);
            }
        }

        // The home toolbar's WhatsApp help; after a paid pickup order, the home's check-in line sends its code.
        [Fact]
        public void HandsWhatsAppMessagesToTheDevice()
        {
            using var phone = Start(true);
            // "Whatapp" is the toolbar label exactly as the app shows it.
            Assert.Contains("opened: whatsapp://send?phone=+15555550100&text=Deseo una ayuda con", phone.Do("tap Whatapp"));
            phone.Open("Especiales", "- Aceite De Soya");
            phone.Do("select Aceite De Soya");
            phone.WaitFor("(Agregar)");
            phone.Do("tap Agregar");
            phone.Do("tap Cerrar");
            phone.Open("Mi carrito", "Aceite De Soya");
            // The checkout below picks the Esposo contact, pickup, a time slot and a CVV, so the
            // order can be placed and paid.
            phone.Do("tap Proceder a pagar");
            phone.WaitFor("(Cambiar contacto)");
            phone.Do("tap Cambiar contacto");
            phone.WaitFor("- Esposo");
            phone.Do("select Esposo");
            phone.Do("tap Aplicar Pickup");
            phone.Do("tap Elegir horario");
            phone.WaitFor("- 2:00 PM - 4:00 PM");
            phone.Do("select 2:00 PM - 4:00 PM");
            phone.Do("tap Seleccionar");
            phone.WaitFor("Horario: ");
            phone.Do("type CVV 123");
            phone.Do("tap Realizar pedido");
            phone.WaitFor("Gracias por su compra!");
            phone.Do("tap Continuar Comprando");
            // After the paid pickup order, the gondola tab shows a check-in line carrying the new
            // order number, 100002.
            phone.Open("Góndolas", "100002 Hacer Check-in");
            Assert.Contains("opened: whatsapp://send?phone=+15555550100&text=Llegué mi pedido es 100002", phone.Do("tap Hacer Check-in"));
        }

        // The guest's loyalty checks (card 12–13 characters, document 7 or more) stop before ShopApi is asked.
        [Fact]
        public async Task LoyaltyChecksCardAndDocumentLengths()
        {
            // Alerts.Use must run before the view model is built, so the view model picks up the
            // recorder from Splat.
            var dialog = MyAccountTests.Alerts.Use();
            var vm = new LoyaltyViewModel(null);
            // Each submission clears the recorded messages and awaits the command, so
            // Assert.Single shows that exactly one message came back.
            async Task<string> Submit(string card, string document)
            {
                vm.loyaltyId = card;
                vm.DocumentId = document;
                dialog.Messages.Clear();
                await vm.SubtmitLoyaltyCommand.Execute();
                return Assert.Single(dialog.Messages);
            }
            const string Card = "Siremás es incorrecta o esta incompleta.", Document = "Documento es incorrecto o esta incompleto.";
            // A null card fails the card check, with a valid document alongside.
            Assert.Equal(Card, await Submit(null, "00100000009"));
            // 11 characters is one short of the 12 minimum.
            Assert.Equal(Card, await Submit("29000000567", "00100000009"));
            // 14 characters is one over the 13 maximum.
            Assert.Equal(Card, await Submit("29000000567870", "00100000009"));
            // " 290000005678 " is 14 characters with its spaces but 12 without them, and it passes
            // the card check. The card is therefore trimmed before its length is tested, and the
            // 6-character document is what fails.
            Assert.Equal(Document, await Submit(" 290000005678 ", "001000"));
            // A null document fails the document check once the card is valid.
            Assert.Equal(Document, await Submit("2900000056787", null));
        }
    }
}
