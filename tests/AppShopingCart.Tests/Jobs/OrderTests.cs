using System.Reactive.Linq;
using System.Threading.Tasks;
using AppShopingCart.Core.Models;
using AppShopingCart.Core.Services;
using AppShopingCart.Tests.Support;
using AppShopingCart.Validators;
using AppShopingCart.Views.Orders;
using Splat;
using Xunit;

namespace AppShopingCart.Tests.Jobs
{
    // My orders (ShopApi seeds 100001 delivered and 100000 pending, unpaid), tracking and variations,
    // buy again, modify and cancel, pay a pending order; Quanemex Cash.
    [Collection("Splat")]
    public class OrderTests
    {
        /// <summary>
        /// The home's pickup line shows that the sign-in data has loaded; "orders" then opens the
        /// orders tab and waits for the list.
        /// </summary>
        static Phone SignedIn(string then = null)
        {
            var phone = Phone.SignedIn();
            phone.WaitFor("Pickup en Tienda Churchill");
            if (then == "orders")
            {
                phone.Do("tap Mis pedidos");
                phone.WaitFor("Pedido # 100000");
            }
            return phone;
        }

        // The third home tab lists the client's orders (group 0) with status and amount; only the unpaid one offers "Pagar".
        [Fact]
        public void MyOrdersListsTheClientsOrders()
        {
            using var phone = SignedIn("orders");
            var screen = phone.Screen;
            Assert.Contains("Pedido # 100001 | 2024-04-20T10:15:00 | Pickup : 20/04/2024 10:00 AM - 12:00 PM | Estatus: Entregado | Monto: RD$ 775.00", screen);
            Assert.Contains("Pedido # 100000 | 2024-04-18T09:30:00 | Pickup : 19/04/2024 10:00 AM - 12:00 PM | Estatus: Pendiente | Monto: RD$ 625.00 | (Pagar)", screen);
            Assert.DoesNotContain("Monto: RD$ 775.00 | (Pagar)", screen);
            // Splitting on the marker gives one more piece than there are matches: 3 pieces means
            // 2 orders.
            Assert.Equal(2, screen.Split("Pedido # ").Length - 1); // each order once
        }

        // "Seguimiento" and "Variaciones" open the site's page of that order (SHOP_SITE_URL) in a web view.
        [Fact]
        public void TrackingAndVariationsOpenTheOrdersSitePages()
        {
            using var phone = SignedIn("orders");
            phone.Do("tap Seguimiento");
            // The first "Seguimiento" on the list belongs to 100001, which is listed first.
            Assert.Contains("web: " + phone.ServerUrl + "/site/mobile/tracking/o-100001", phone.WaitFor("web: "));
            phone.Do("back");
            phone.WaitFor("Pedido # 100000");
            phone.Do("tap Variaciones");
            // After back, the first "Variaciones" again belongs to 100001.
            Assert.Contains("web: " + phone.ServerUrl + "/site/mobile/variation/o-100001", phone.WaitFor("web: "));
        }

        // Buy again asks first, then puts the order's items in the cart and opens it.
        [Fact]
        public void BuyAgainPutsTheOrdersItemsInTheCart()
        {
            using var phone = SignedIn("orders");
            // The first button_add_to_cart on the list is the one for 100001.
            Assert.Contains("¿Deseas agregar los artículos de la orden 100001 a tu carrito ?", phone.Do("tap button_add_to_cart"));
            phone.Do("tap Agregar");
            var cart = phone.WaitFor("Arroz Selecto");
            Assert.Contains("Refresco De Cola", cart);
            // The cart total equals the order's amount of 775.00.
            Assert.Contains("RD$ 775.00", cart);
        }

        // Modify the pending order (remove an item; quantity, "no sustituir" and comment of another; add a product
        // found by search; another time slot) and save; opened again it shows the changes; then cancel it, confirmed.
        [Fact]
        public void ModifyThenCancelAPendingOrder()
        {
            using var phone = SignedIn("orders");
            // Only the pending order 100000 can be edited, so button_edit opens it.
            phone.Do("tap button_edit");
            phone.WaitFor("Refresco De Cola 2 L");
            Assert.Contains("Arroz Selecto 5 Lb fue eliminado de su pedido!", phone.Do("tap button_remove")); // the first item
            Assert.DoesNotContain("- Arroz", phone.Screen);
            phone.Do("tap button_add_square"); // Refresco De Cola: 4 -> 5
            phone.Do("tap No sustituir");
            // The comment prompt is invalid while it is empty.
            Assert.Contains("[prompt: ] (invalid)", phone.Do("tap Comentario"));
            phone.Do("type Bien frías");
            phone.Do("tap Guardar");
            phone.Do("type Buscar arroz");
            // Search results come from ShopApi, so the wait is longer.
            phone.WaitFor("Arroz Integral 2 Lb", 40);
            phone.Do("type Buscar leche"); // a new term replaces the results shown
            phone.WaitFor("Leche Entera 1 L | RD$ 75.00", 40);
            Assert.DoesNotContain("Arroz Integral", phone.Screen);
            phone.Do("tap button_add_to_cart");
            phone.Do("tap Pedido");
            phone.Do("tap button_arrow_right");
            phone.WaitFor("2:00 PM - 4:00 PM");
            phone.Do("select 2:00 PM - 4:00 PM");
            phone.Do("tap Seleccionar");
            phone.Do("tap Actualizar");
            phone.WaitFor("Pedido 100000 fue modificado, recibira una nueva confirmacion de pedido");
            // The date is not pinned (\S+). The total is Refresco 5 × 95.00 = 475.00, plus Leche
            // 75.00, giving 550.00.
            Assert.Matches(@"Pedido # 100000 \| [^|]+ \| Pickup : \S+ 2:00 PM - 4:00 PM \| Estatus: Pendiente \| Monto: RD\$ 550.00", phone.Do("tap Aceptar"));

            phone.Do("tap button_edit");
            var again = phone.WaitFor("Leche Entera 1 L");
            // 5 × 95.00 = 475.00; the quantity, "no sustituir" and comment stayed saved.
            Assert.Contains("[Refresco De Cola 2 L: 5] | (button_add_square) | RD$ 475.00 | (button_check) | No sustituir | (button_check) | Comentario", again);
            Assert.DoesNotContain("- Arroz", again);
            phone.Do("tap Pedido");
            Assert.Contains("¿Estás seguro de cancelar tu pedido?", phone.Do("tap Cancelar"));
            phone.Do("tap Si, deseo cancelar");
            // The cancelled order stays on the list with the same date.
            Assert.Contains("Pedido # 100000 | 2024-04-18T09:30:00", phone.WaitFor("Estatus: Cancelado"));
        }

        // Modifying an order, its error path: ShopApi refuses an order left with no items; the app says so instead of "fue modificado".
        [Fact]
        public void ModifyingAnOrderToNoItemsIsRefused()
        {
            using var phone = SignedIn("orders");
            phone.Do("tap button_edit");
            phone.WaitFor("Refresco De Cola 2 L");
            // The pending order has two items, so two removes leave none.
            phone.Do("tap button_remove");
            phone.Do("tap button_remove");
            phone.Do("tap Pedido");
            var refused = phone.Do("tap Actualizar");
            Assert.Contains("El pedido debe tener al menos un artículo.", refused);
            Assert.DoesNotContain("fue modificado", refused);
        }

        // Pay a pending order: the pay button waits for 3 CVV digits; paid, the confirmation shows and "Pagar" is gone.
        [Fact]
        public void PaysAPendingOrderByCard()
        {
            using var phone = SignedIn("orders");
            phone.Do("tap Pagar");
            Assert.Contains("Pedido 100000", phone.WaitFor("XXXX-XXXX-XXXX-1111"));
            // Two digits keep the button disabled, shown as (~...~).
            Assert.Contains("(~Volver a Pagar~)", phone.Do("type CVV 12"));
            Assert.Contains("(Volver a Pagar)", phone.Do("type CVV 123"));
            phone.Do("tap Volver a Pagar");
            // The two spaces after "PEDIDO" are the app's own text.
            Assert.Contains("PEDIDO  100000", phone.WaitFor("Gracias por su compra!"));
            phone.Do("tap Continuar Comprando");
            phone.Do("tap Mis pedidos");
            Assert.DoesNotContain("(Pagar)", phone.WaitFor("Pedido # 100000"));
        }

        // Quanemex Cash: an empty form gets the validator's messages; two recipients, paid by card, make the cash order.
        [Fact]
        public void BuysQuanemexCashForTwoRecipients()
        {
            using var phone = SignedIn();
            phone.Do("menu");
            phone.Do("select Quanemex Cash");
            // An empty form reports the cédula first.
            Assert.Contains("La cédula es requerida.", phone.Do("tap Agregar al carrito"));
            phone.Do("tap Aceptar");
            foreach (var (doc, name, last, phoneNo, mail, amount) in new[]
            {
                ("00100000009", "Juan", "Gómez", "8095550101", "juan@correo.example", "500"),
                ("40220123455", "María", "Díaz", "8295550202", "maria@correo.example", "250"),
            })
            {
                phone.Do("type Cédula " + doc);
                phone.Do("type Nombre " + name);
                phone.Do("type Apellido " + last);
                phone.Do("type Teléfono " + phoneNo);
                phone.Do("type correo " + mail);
                phone.Do("type Monto " + amount);
                phone.Do("tap Agregar al carrito");
            }
            phone.Do("tap Ir al carrito");
            // 500 + 250 = 750.00.
            var cart = phone.WaitFor("Total: 750.00");
            Assert.Contains("00100000009  Juan Gómez", cart);
            Assert.Contains("40220123455  María Díaz", cart);
            phone.Do("type CVV 123");
            phone.Do("tap Completar pedido");
            // Cash orders take a "Q" before the next number, 100002.
            Assert.Contains("PEDIDO  Q100002 | Quanemex Cash", phone.WaitFor("Gracias por su compra!"));
        }

        // The recipient rules of Quanemex Cash: every field but the message is required, the amount must be over 1.
        [Fact]
        public void CashRecipientValidatorRules()
        {
            var validator = new CashRecipientValidator();
            var ok = new CashRecipient { PersonalDocument = "00100000009", Name = "Juan", LastName = "Gómez", MobileNumber = "8095550101", Email = "j@x.do", Amount = 2 };
            Assert.True(validator.Validate(ok).IsValid);
            // An amount of 1 is refused and 2 is accepted, so the amount must be over 1.
            ok.Amount = 1;
            Assert.Equal("Monto debe ser mayor cero.", Assert.Single(validator.Validate(ok).Errors).ErrorMessage);
            // Six required fields; the message field is not among them.
            Assert.Equal(6, validator.Validate(new CashRecipient()).Errors.Count);
        }

        // The pay rule of PayOrderViewModel: the command waits for 3 CVV digits.
        [Fact]
        public async Task PayOrderWaitsForThreeCvvDigits()
        {
            // PayOrderViewModel takes IKart from Splat, so it is registered before the view model
            // is built.
            Locator.CurrentMutable.RegisterConstant<IKart>(new Kart());
            var vm = new PayOrderViewModel(null);
            // null, short and blank values disable the command; 3 digits or more enable it, so 4
            // is accepted too.
            foreach (var (cvv, enabled) in new[] { ((string)null, false), ("12", false), ("   ", false), ("123", true), ("1234", true) })
            {
                vm.CreditCardCVV = cvv;
                Assert.Equal(enabled, await vm.PayOrderCommand.CanExecute.FirstAsync());
            }
        }

        // Paying an order, its error path: with no card left (deleted in "Mis tarjetas") paying says a card is needed, and nothing is paid.
        [Fact]
        public void PayingWithoutACardAsksForOne()
        {
            using var phone = SignedIn();
            phone.Do("menu");
            phone.Do("select Mis tarjetas");
            // This deletes the only card, the seeded 1111.
            phone.Do("tap {Delete}");
            phone.Do("tap Si");
            phone.Do("menu");
            phone.Do("select Mis pedidos");
            phone.WaitFor("Pedido # 100000");
            phone.Do("tap Pagar");
            phone.WaitFor("Pedido 100000");
            phone.Do("type CVV 123");
            Assert.Contains("Debe seleccionar una tarjeta de credito para continuar.", phone.Do("tap Volver a Pagar"));
            phone.Do("tap Aceptar");
            phone.Do("tap Cerrar");
            // "Pagar" is still shown, so nothing was paid.
            Assert.Contains("(Pagar)", phone.WaitFor("Pedido # 100000"));
        }
    }
}
