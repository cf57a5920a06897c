using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using AppShopingCart.Tests.Support;
using AppShopingCart.Validators;
using AppShoppingCart.Models;
using Xunit;

namespace AppShopingCart.Tests.Jobs
{
    // Start and the remembered sign-in, the menu, sign in, register, recover password, sign out.
    public class AccountAccessTests
    {
        // A guest's home asks for the sign-in first (GondolaViewModel → GetHome → GetHash(true)): the login page shows.
        static Phone Start()
        {
            var phone = new Phone();
            // This link text only exists on the login page.
            phone.WaitFor("¿Olvidaste tu contraseña?");
            return phone;
        }

        static string SignIn(Phone phone, string user = "demo@shop.example", string password = "Demo1234")
        {
            phone.Do("type Correo electrónico " + user);
            return phone.Do("type Contraseña " + password); // the password entry's return key runs LoginCommand
        }

        // A sign-in with "Recordarme" survives a restart of the app (SecureStorage); the menu then is the signed-in one.
        [Fact]
        public void RestoresTheRememberedSignInAfterARestart()
        {
            using var phone = Start();
            // Back leaves the login page for the guest's home.
            phone.Do("back");
            var guest = phone.Do("menu");
            Assert.Contains("- Registrarse", guest);
            Assert.DoesNotContain("# Mi Cuenta", guest);
            phone.Do("select Iniciar sesión");
            SignIn(phone);

            // The menu below is the signed-in one without a second SignIn. That proves the default
            // "Recordarme" kept the session.
            phone.Restart();
            var menu = phone.Do("menu");
            Assert.Contains("ANA PÉREZ", menu);
            Assert.Contains("# Mi Cuenta", menu);
            Assert.Contains("Cerrar sesión", menu);
            Assert.DoesNotContain("- Registrarse", menu);
        }

        // The menu: pages replace the detail, tabs open the home tab, modals open above; guest and signed-in entries.
        [Fact]
        public void MenuEntriesOpenTheirPages()
        {
            using var phone = Start();
            phone.Do("back");
            // The menu is opened again before every entry, because each selection leaves it for a
            // page.
            string Open(string entry)
            {
                phone.Do("menu");
                return phone.Do("select " + entry);
            }
            Assert.Contains("- Tienda Naco", Open("Nuestras tiendas"));
            // The about page's address is built from the server setting, so it follows the test
            // server's URL.
            Assert.Contains("web: " + phone.ServerUrl + "/site/mobile/sobre-nosotros", Open("Sobre nosotros"));
            Assert.Contains("Consulta tus puntos", Open("Siremás"));
            // Back returns from the Siremás page before the next entry.
            phone.Do("back");
            Assert.Contains("ESPECIALES", Open("Especiales"));
            Open("Iniciar sesión");
            SignIn(phone);
            Assert.Contains("*Mis pedidos*", Open("Mis pedidos"));
            Assert.Contains("Pedido # 100001", phone.Screen);
            Assert.Contains("Documento: 40220123455", Open("Mi cuenta"));
            Assert.Contains("- Compra semanal", Open("Mis listas"));
            // Carriage returns are dropped so the toolbar line and the title match on any line
            // ending.
            Assert.Contains("[toolbar: Cerrar | Cerrar]\nMi carrito", Open("Mi carrito").Replace("\r", ""));
        }

        // A wrong password shows ShopApi's message; the right one gives the signed-in menu and the cart amount
        // kept on the server; without "Recordarme" the next start is a guest's again.
        [Fact]
        public void SignsInWithTheRightPasswordOnly()
        {
            using var phone = Start();
            // The cart is filled from outside the app before sign-in, so the amount shown must
            // come from the server: 3 × 245.00 = 735.00.
            FillCart(phone.ServerUrl);
            // Empty fields give the generic error rather than a field message.
            Assert.Contains("Ha ocurrido un error, intente de nuevo.", phone.Do("tap Entrar"));
            phone.Do("tap Aceptar");
            Assert.Contains("Usuario o contraseña incorrectos.", SignIn(phone, password: "Demo12345"));
            phone.Do("tap Aceptar");
            // "Recordarme" starts on, because the first test restores its session without touching
            // it. This toggle turns it off, so the restart below shows the login page.
            phone.Do("toggle Recordarme");
            var home = SignIn(phone);
            Assert.Contains("*Góndola*", home);
            Assert.Contains("RD$ 735.00", home);
            Assert.Contains("ANA PÉREZ", phone.Do("menu"));

            phone.Restart();
            phone.WaitFor("¿Olvidaste tu contraseña?");
        }

        // States and sectors from ShopApi, the masked cédula, the password confirmation; then the new account signs in.
        [Fact]
        public void RegistersAnAccountThatCanSignIn()
        {
            using var phone = Start();
            phone.Do("tap Crear cuenta");
            // The confirmation differs by one character (Clave124) to reach the mismatch check at
            // "Registrarse".
            foreach (var command in new[]
            {
                "type Correo electrónico luis@shop.example", "type Contraseña Clave123", "type Confirmar contraseña Clave124",
                "type Nombre(s) Luis", "type Apellido(s) Díaz", "type Teléfono móvil 8095550000", "pick Género Masculino",
                "pick Día 07", "pick Mes Mar", "pick Año 1990", "type Documento 40220123455", "pick Provincia Distrito Nacional", "type Sector Nac"
            })
            {
                phone.Do(command);
            }
            // "Nac" is only a prefix. The sectors come from ShopApi for the picked province, so
            // the test waits for the suggestion.
            phone.WaitFor("- Naco | Santo Domingo de Guzmán");
            var form = phone.Do("select Naco");
            Assert.Contains("[Sector: Naco]", form);
            // The 11 typed digits are shown with the 3-7-1 cédula mask.
            Assert.Contains("[Documento: 402-2012345-5]", form);
            Assert.Contains("Las Contraseñas son diferentes", phone.Do("tap Registrarse"));
            phone.Do("tap Aceptar");
            phone.Do("type Confirmar contraseña Clave123");
            phone.Do("tap Registrarse");
            phone.WaitFor("Su cuenta fue creada correctamente. Ya puede iniciar sesión.");
            phone.Do("tap Aceptar");
            SignIn(phone, "luis@shop.example", "Clave123");
            Assert.Contains("LUIS DÍAZ", phone.Do("menu"));
        }

        // An empty user gets the app's message; a known one ShopApi's answer, and the page closes.
        [Fact]
        public void RecoversThePassword()
        {
            using var phone = Start();
            phone.Do("tap ¿Olvidaste tu contraseña?");
            // The blank user is caught by the app before any call to ShopApi.
            Assert.Contains("el usuario no puede estar en blanco.", phone.Do("tap Recuperar contraseña"));
            phone.Do("tap Aceptar");
            phone.Do("type Usuario nadie@shop.example");
            Assert.Contains("No existe una cuenta con ese usuario.", phone.Do("tap Recuperar contraseña"));
            phone.Do("tap Aceptar");
            phone.Do("type Usuario demo@shop.example");
            var screen = phone.Do("tap Recuperar contraseña");
            // On success a toast names the user and the page closes back to the login page.
            Assert.Contains("toast: Se enviaron las instrucciones para recuperar su contraseña a demo@shop.example.", screen);
            Assert.Contains("Iniciar sesión", screen);
        }

        // Sign out asks first; "No" keeps the session, "Sí" gives the guest menu and forgets the remembered user.
        [Fact]
        public void SignsOutAfterTheConfirmation()
        {
            using var phone = Start();
            SignIn(phone);
            phone.Do("menu");
            Assert.Contains("¿Desea cerrar la sesión?", phone.Do("tap Cerrar sesión"));
            // "No" keeps the session, so the menu still shows the user's name.
            Assert.Contains("ANA PÉREZ", phone.Do("tap No"));
            phone.Do("tap Cerrar sesión");
            var menu = phone.Do("tap Sí");
            Assert.Contains("- Registrarse", menu);
            Assert.DoesNotContain("ANA PÉREZ", menu);

            // The login page after a restart shows the remembered user was forgotten too.
            phone.Restart();
            phone.WaitFor("¿Olvidaste tu contraseña?");
        }

        // The sign-up form's rules: every required field named, the user an e-mail; a filled form passes.
        [Fact]
        public void NewClientValidatorNamesEveryMissingField()
        {
            // Required() gives one message per line, in the validator's order. An empty user gets
            // only "Requerido", not the e-mail format message.
            var empty = new NewClientValidator().Validate(new RegisterRequest()).Errors.Required().Split('\n');
            Assert.Equal(new[]
            {
                "Usuario es Requerido.", "Contraseña es Requerida.", "Nombre(s) es Requerido.", "Apellido(s) es Requerido.",
                "Teléfono móvil es requerido.", "Formato de Factura es Requerido.", "El documento de identidad es requerido",
                "La provincia es requerida.", "Sector es Requerido."
            }, empty);

            var client = new RegisterRequest
            {
                Account = "luis@shop.example", Password = "Clave123", FirstName = "Luis", LastName = "Díaz", Mobile = "8095550000",
                DgiiCfId = "de7007ead15473715ac2b7a4a7a9bad0", Document = "402-2012345-5", StateId = "st-dn", SectorId = "sec-naco"
            };
            Assert.True(new NewClientValidator().Validate(client).IsValid);
            client.Account = "luis.shop.example";
            // With every other field filled, the e-mail format is the only rule that fails.
            Assert.Equal("Usuario no es un correo valido.", new NewClientValidator().Validate(client).Errors.Single().ErrorMessage);
        }

        // The cédula check digit (RegisterViewModel before sending): masked or plain, 11 digits, Luhn over the first ten.
        [Fact]
        public void CedulaCheckDigit()
        {
            Assert.True(Functions.Valida_Cedula("40220123455"));
            Assert.True(Functions.Valida_Cedula("402-2012345-5"));
            Assert.True(Functions.Valida_Cedula("00100000009"));
            // Over 4,0,2,2,0,1,2,3,4,5 with weights 1,2,1,2,… (two-digit products summed digit by
            // digit) the sum is 25, so the check digit is 5, not 4.
            Assert.False(Functions.Valida_Cedula("40220123454"));
            // Ten digits are too few, even when they form a valid prefix.
            Assert.False(Functions.Valida_Cedula("4022012345"));
            Assert.False(Functions.Valida_Cedula("4022012345X"));
            // Null gives false rather than an exception.
            Assert.False(Functions.Valida_Cedula(null));
        }

        // Puts 3 × P1001 (RD$ 245.00) in the demo user's cart on the server, as another device of hers would.
        static void FillCart(string server)
        {
            // ShopApi takes every value Base64-encoded from UTF-8: headers, the path segment and
            // the JSON strings. Only qty stays a plain number.
            static string B(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
            using var http = new HttpClient { BaseAddress = new Uri(server) };
            http.DefaultRequestHeaders.Add("source", B("mobile"));
            var signIn = http.PostAsync("/auth/submit/" + B("tablet"), Json($"{{\"username\":\"{B("demo@shop.example")}\",\"password\":\"{B("Demo1234")}\"}}")).Result;
            // The token from data.auth goes back, Base64 again, in the client header for the
            // following call.
            var auth = Newtonsoft.Json.Linq.JObject.Parse(signIn.Content.ReadAsStringAsync().Result)["data"]["auth"].ToString();
            http.DefaultRequestHeaders.Add("client", B(auth));
            // A failed add stops the test here instead of showing up later as a wrong cart amount.
            http.PostAsync("/cart/add/" + B("tablet"), Json($"{{\"id\":\"{B("P1001")}\",\"qty\":3}}")).Result.EnsureSuccessStatusCode();
        }

        static StringContent Json(string json) => new StringContent(json, Encoding.UTF8, "application/json");
    }
}
