using AppShopingCart.Tests.Support;
using Xunit;

namespace AppShopingCart.Tests.Jobs
{
    // The cart, its coupon, saving it as a list and the lists, on the phone against ShopApi.
    // The seeded list "Compra semanal" (Arroz Selecto 1 x RD$245, Leche Entera 2 x RD$75) fills the cart: RD$395.
    public class CartTests
    {
        // Signs in as the demo user and copies "Compra semanal" into the cart from its page (as the lists test does).
        static Phone SignedInWithList()
        {
            var phone = Phone.SignedIn();
            phone.Do("menu");
            phone.Do("select Mis listas");
            phone.Do("select Compra semanal");
            phone.Do("tap Agregar lista al carrito");
            return phone;
        }

        /// <summary>
        /// Goes back from the list page to the one with the floating total, opens the cart from it,
        /// and returns the cart screen once its pay button shows.
        /// </summary>
        static string OpenCart(Phone phone)
        {
            phone.Do("back");
            phone.Do("tap Total");
            return phone.WaitFor("(Proceder a pagar)");
        }

        // Items grouped by where they ship from, paying below the minimum refused, quantity, "no sustituir" and
        // the comment (kept by ShopApi: seen after a restart), remove one, empty the cart.
        [Fact]
        public void CartEditsItemsAndRefusesPayingBelowTheMinimum()
        {
            using var phone = SignedInWithList();
            var cart = OpenCart(phone);
            Assert.Contains("# Tienda\n- Arroz Selecto 5 Lb |", cart);
            Assert.Contains("RD$ 395.00", cart);

            // RD$395 is under the shop's minimum purchase. One more rice (RD$640, below) is not.
            var refused = phone.Do("tap Proceder a pagar");
            Assert.Contains("-- dialog: Cantidad mínima de compra --", refused);
            Assert.Contains("por debajo del minimo requerido", refused);
            phone.Do("tap Aceptar");

            // 2 x RD$245 = RD$490 for the rice line. The cart becomes 490 + 150 = RD$640.
            Assert.Contains("| 2 | (button_add_square) | RD$ 490.00", phone.Do("tap button_add_square"));
            phone.WaitFor("RD$ 640.00");
            Assert.DoesNotContain("por debajo del minimo", phone.Screen);
            Assert.Contains("(button_check) | No sustituir", phone.Do("tap No sustituir"));
            Assert.Contains("(~Guardar~)", phone.Do("tap Comentario"));
            phone.Do("type Bien empacado");
            phone.Do("tap Guardar");
            Assert.Contains("== Pago", phone.Do("tap Proceder a pagar"));

            // After the restart the cart is read back from ShopApi, so the marks and the comment
            // seen here were stored there.
            phone.Restart();
            phone.WaitFor("RD$ 640.00");
            Assert.Contains("(button_check) | No sustituir | (button_check) | Comentario", phone.Do("tap Total"));
            Assert.Contains("[prompt: Bien empacado]", phone.Do("tap Comentario"));
            phone.Do("tap Guardar");

            // This taps the first remove button, which is the rice, the first item shown.
            var removed = phone.Do("tap button_remove");
            Assert.Contains("toast: Articulo fue eliminado de su carrito!", removed);
            Assert.DoesNotContain("Arroz Selecto", removed);
            Assert.Contains("-- dialog: Limpiar carrito --", phone.Do("tap Cerrar"));
            Assert.Contains("El carrito está vacío.", phone.Do("tap Si"));
        }

        // ShopApi's coupon lowers the totals; an unknown one shows ShopApi's message.
        [Fact]
        public void CouponChangesTheTotalsAndAnUnknownOneIsRefused()
        {
            using var phone = SignedInWithList();
            OpenCart(phone);

            Assert.Contains("Agregar cupón", phone.Do("tap button_add_coupon"));
            // The unknown code is tried first. Its refusal must be dismissed before the real
            // coupon is entered.
            phone.Do("type Código del cupón NOEXISTE");
            Assert.Contains("El cupón no es válido.", phone.Do("tap Aplicar"));
            phone.Do("tap Aceptar");

            phone.Do("tap button_add_coupon");
            // Typed in lower case but applied as AHORRA10, so the code does not depend on case.
            phone.Do("type Código del cupón ahorra10");
            var cart = phone.Do("tap Aplicar");
            Assert.Contains("toast: Cupón AHORRA10 aplicado", cart);
            // 10% of RD$395 = RD$39.50. The total becomes 395 - 39.50 = RD$355.50.
            Assert.Contains("RD$ 39.50", cart);
            Assert.Contains("RD$ 355.50", cart);
        }

        // The cart saved under a name shows in "Mis listas"; an empty name keeps the popup open with its error.
        [Fact]
        public void CartSavedAsAListShowsInMyLists()
        {
            using var phone = SignedInWithList();
            OpenCart(phone);

            phone.Do("tap button_add_list");
            // Crear with an empty name leaves the popup open and shows the required-name error.
            Assert.Contains("*El nombre de la lista es requerido", phone.Do("tap Crear"));
            phone.Do("type Nombre de la lista Despensa del mes");
            Assert.Contains("toast: Lista Despensa del mes creada.", phone.Do("tap Crear"));

            phone.Do("back");
            phone.Do("menu");
            phone.Do("select Góndolas");
            phone.Do("menu");
            // "2 Articulos" counts lines, not units (3 units). RD$395 = 245 + 2 x 75.
            Assert.Contains("- Despensa del mes | 2 Articulos | RD$ 395.00", phone.Do("select Mis listas"));
        }

        // A list opens with its items and copies into the cart (the floating total); a list is deleted.
        [Fact]
        public void MyListsOpenCopyToTheCartAndDelete()
        {
            using var phone = SignedInWithList();
            // Adding the list to the cart leaves the phone on the list's page, so this screen
            // holds its items and the toast.
            var items = phone.Screen;
            Assert.Contains("- Arroz Selecto 5 Lb | RD$ 245.00 |", items);
            Assert.Contains("- Leche Entera 1 L | RD$ 75.00 |", items);
            Assert.Contains("toast: Lista Compra semanal agregada al carrito.", items);
            Assert.Contains("RD$ 395.00", items);

            Assert.Contains("- Compra semanal | 2 Articulos", phone.Do("back"));
            // The cart already holds the list once. Copying it again doubles it: 2 x 395 = RD$790.
            Assert.Contains("RD$ 790.00", phone.Do("tap button_add_to_cart"));
            // This deletes the only list, which leaves the empty message.
            var empty = phone.Do("tap button_remove");
            Assert.Contains("toast: Lista eliminada.", empty);
            Assert.Contains("No tiene listas", empty);
        }

        // Rules: a quantity can't go under the product's minimum (the app's toast); a coupon needs its minimum subtotal
        // (ShopApi's message).
        [Fact]
        public void QuantityAndCouponMinimumsAreKept()
        {
            using var phone = SignedInWithList();
            OpenCart(phone);
            // The rice is at 1, its minimum, so the step down is refused and the quantity stays 1.
            var kept = phone.Do("tap button_minus_square");
            Assert.Contains("toast: Cantidad mínima 1", kept);
            Assert.Contains("Arroz Selecto 5 Lb | (button_minus_square) | 1 |", kept);

            // Without the rice the cart is Leche 2 x 75 = RD$150, under the coupon's RD$300
            // minimum.
            phone.Do("tap button_remove");
            phone.Do("tap button_add_coupon");
            phone.Do("type Código del cupón AHORRA10");
            Assert.Contains("requiere una compra mínima de RD$300.00", phone.Do("tap Aplicar"));
        }
    }
}
