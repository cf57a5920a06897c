using AppShopingCart.Tests.Support;
using Xunit;

namespace AppShopingCart.Tests.Jobs
{
    public class StartTests
    {
        // The app starts on LoadPage, which hands over to the root page with the home tabs; the home asks a guest
        // to sign in first, and behind it stand the gondola tab and the guest menu.
        [Fact]
        public void StartsOnTheHomeTabsWithTheGuestMenu()
        {
            using var phone = new Phone();
            var start = phone.WaitFor("Recordarme");
            Assert.DoesNotContain("! error", start);

            // "back" leaves the sign-in prompt the home opens for a guest; the tabs only show
            // behind it.
            phone.Do("back");
            phone.WaitFor("tabs: Mis productos | *Góndola* | Mis pedidos");

            var menu = phone.Do("menu");
            Assert.Contains("- Registrarse", menu);
            Assert.Contains("- Iniciar sesión", menu);
            // A guest's menu offers sign-up and sign-in but no account entry.
            Assert.DoesNotContain("Mi Cuenta", menu);
        }
    }
}
