/*
 * Drives the session, product, cart, store and account services against ShopApi in one ordered
 * test, because the cart calls depend on the session left by the earlier sign-in steps.
 */
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Exceptions;
using AppShopingCart.Tests.Support;
using Xunit;

namespace AppShopingCart.Tests.Core
{
    // The core services against ShopApi, in one sequence because they share the signed-in session.
    public class ShopApiServiceTests
    {
        [Fact]
        public async Task ServicesReachShopApiThroughTheSetting()
        {
            var core = CoreServices.Current;
            var ct = CancellationToken.None;

            // A wrong password surfaces ShopApi's own text and leaves the session signed out,
            // which is why the cart read after it demands authentication.
            var wrong = await Assert.ThrowsAsync<ApiHandledException>(() => core.Session.SignIn("demo@shop.example", "nope", false, ct));
            Assert.Equal("Usuario o contraseña incorrectos.", wrong.Message);
            await Assert.ThrowsAsync<AuthenticationRequiredException>(() => core.Cart.GetCartAsync(ct));

            var account = await core.Session.SignIn("demo@shop.example", "Demo1234", false, ct);
            Assert.True(await core.Session.IsAuthenticated.FirstAsync());
            Assert.Equal("u1001", account.Id);

            var rice = (await core.Product.SearchProducts("arroz", 0, null, null, ct)).Products.First();
            // Emptying the cart first makes the balance depend only on the next add: two units at
            // a price of 245 give 490.
            await core.Cart.RemoveAllToCart(ct);
            await core.Cart.AddItemToCart(rice.ProductId, 2, ct);
            var balance = await core.Cart.GetBalanceAsync(ct);
            Assert.Equal(rice.Price * 2, balance.OrderAmount);

            Assert.NotEmpty(await core.Store.GetOurStoresAsync(ct));
            Assert.NotEmpty(await core.Account.GetStates(null, null, ct));
        }
    }
}
