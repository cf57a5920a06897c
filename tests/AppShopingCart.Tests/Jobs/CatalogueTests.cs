/*
 * Drives the signed-in app through a scripted Phone, whose text commands (tap, select, pick, type,
 * more, menu) return the screen as text, and checks the catalogue on that screen. The last three
 * tests build view models directly and use Until to step the app's main queue until a condition
 * holds. The phone sessions and these view models share Splat's process-wide locator, so the class
 * runs in the Splat collection and its constructor registers the dialog service before every test.
 * PlacePaidPickupOrder posts to the same server the phone uses, so a Restart afterwards shows the
 * new order on the home. PagedProducts implements the product service with one fixed 75-product
 * category and records each page and sort it is asked for.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reactive.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Models.Product;
using AppShopingCart.Core.Services;
using AppShopingCart.Core.Services.Response;
using AppShopingCart.Home;
using AppShopingCart.Services;
using AppShopingCart.Services.Interfaces;
using AppShopingCart.Tests.Support;
using AppShopingCart.Utils;
using Splat;
using Xamarin.Forms.Internals;
using Xunit;

namespace AppShopingCart.Tests.Jobs
{
    // Home, categories, product, quick add, favourites, specials, search.
    // Splat's locator is shared by the process: the classes that register into it run one at a time.
    [Collection("Splat")]
    public class CatalogueTests
    {
        public CatalogueTests()
        {
            // xUnit builds a new instance for each test, so this registration is made again before
            // every one of them.
            Locator.CurrentMutable.RegisterConstant<IDialogService>(new DialogService());
        }

        // Categories, delivery badge and cart total; a paid pickup order offers the arrival check-in.
        [Fact]
        public void HomeShowsCategoriesBadgeTotalAndCheckIn()
        {
            using var phone = Phone.SignedIn();
            phone.Do("menu");
            phone.Do("tap Góndolas");
            // Waiting for the Despensa category means the home has loaded; at this point the cart
            // is empty and there is no paid pickup order, so no check-in is offered.
            var home = phone.WaitFor("Despensa");
            Assert.Contains("Pickup en Tienda Churchill", home);
            Assert.Contains("Hogar", home);
            Assert.Contains("RD$ 0.00", home);
            Assert.DoesNotContain("Check-in", home);

            // The order is created on the server, outside the app, and the app only shows it after
            // Restart reloads the home.
            PlacePaidPickupOrder(phone.ServerUrl);
            phone.Restart();
            phone.WaitFor("100002 Hacer Check-in");
            // Tapping Check-in opens an external messaging link whose text carries the order code
            // 100002.
            Assert.Contains("opened: whatsapp://send?phone=+15555550100&text=Llegué mi pedido es 100002", phone.Do("tap Check-in"));
        }

        // A category's products, sorting, sub-categories, scrolling adds nothing twice.
        [Fact]
        public void CategoryListsSortsAndOpensSubcategories()
        {
            using var phone = Phone.SignedIn();
            phone.Do("menu");
            phone.Do("tap Góndolas");
            phone.WaitFor("Despensa");
            phone.Do("tap Despensa");
            // The item-count line shows once the category's list has loaded.
            phone.WaitFor("5 articulos");
            var sorted = phone.Do("pick Ordenar Por Precio (desde mayor)");
            // With prices sorted high to low, the soy oil sits above the red beans; the screen
            // text is the failure message.
            Assert.True(sorted.IndexOf("Aceite De Soya") < sorted.IndexOf("Habichuelas Rojas"), sorted);
            // more scrolls to the next page, and Count checks that the rice line still appears
            // only once, so loading more duplicates nothing already shown.
            Assert.Equal(1, Count(phone.Do("more"), "- Arroz Selecto"));
            phone.Do("tap Subcategorías");
            phone.Do("tap Aceites");
            // The sub-category lists only its 2 items and none of the parent's rice products.
            var sub = phone.WaitFor("2 articulos");
            Assert.DoesNotContain("Arroz", sub);
        }

        // Specs, add to cart (cart total), favourite kept by ShopApi, update of a product already in the cart.
        [Fact]
        public void ProductDetailAddsUpdatesAndMarksFavourite()
        {
            using var phone = Phone.SignedIn();
            phone.Do("menu");
            phone.Do("tap Góndolas");
            phone.WaitFor("Despensa");
            phone.Do("tap Despensa");
            phone.WaitFor("5 articulos");
            phone.Do("select Aceite De Oliva");
            // The spec row shows once the product page has loaded.
            var product = phone.WaitFor("Contenido | 500 ml");
            Assert.Contains("({Heart})", product);
            // The heart icon switches from outline to filled when the product is marked as a
            // favourite.
            Assert.Contains("({HeartFill})", phone.Do("tap Heart"));
            // The quantity starts at the minimum of 1, so minus is refused with a toast and the
            // quantity does not change.
            Assert.Contains("toast: Cantidad mínima 1", phone.Do("tap button_minus_square"));
            Assert.Contains(": 2]", phone.Do("tap button_add_square"));
            var list = phone.Do("tap Agregar");
            Assert.Contains("Aceite De Oliva 500 Ml Agregado al carrito", list);
            // Two units make RD$ 790.00, which is 395 each.
            Assert.Contains("Total\nRD$ 790.00", list);

            // Opening the same product from the sub-category checks that the favourite mark and
            // the cart quantity follow the product and not the list it was opened from.
            phone.Do("tap Subcategorías");
            phone.Do("tap Aceites");
            phone.WaitFor("2 articulos");
            phone.Do("select Aceite De Oliva");
            Assert.Contains("({HeartFill})", phone.WaitFor("Contenido | 500 ml"));
            // The page starts from the 2 already in the cart, so one plus gives 3.
            Assert.Contains(": 3]", phone.Do("tap button_add_square"));
            var updated = phone.Do("tap Agregar");
            Assert.Contains("Actualizado en el carrito", updated);
            // Three units at 395 make RD$ 1,185.00, so the cart line is replaced; adding to it
            // would have given 5 units.
            Assert.Contains("Total\nRD$ 1,185.00", updated);
        }

        // Quick add, quantity and remove from a product list (the specials); below the minimum: the app's message.
        [Fact]
        public void ListItemsAddChangeAndRemove()
        {
            using var phone = Phone.SignedIn();
            phone.Do("menu");
            phone.Do("tap Especiales");
            // A specials item that is not in the cart shows the regular price, the special price
            // and only the add button.
            phone.WaitFor("- Arroz Integral 2 Lb | RD$ 135.00 | RD$ 120.00 | (button_add_to_cart)");
            // A quick add puts 1 in the cart and replaces the add button with the minus, quantity
            // and plus controls.
            Assert.Contains("- Arroz Integral 2 Lb | RD$ 135.00 | RD$ 120.00 | (button_minus_square) | 1 |", phone.Do("tap button_add_to_cart"));
            phone.Do("tap button_add_square");
            // Two units at the special price of 120 make 240.
            phone.WaitFor("Total\nRD$ 240.00");
            phone.Do("tap button_minus_square");
            // After going back to 1, a second minus hits the minimum: it only raises the toast and
            // leaves the item in the cart.
            Assert.Contains("toast: Cantidad mínima 1", phone.Do("tap button_minus_square"));
            phone.WaitFor("Total\nRD$ 120.00");
            // The remove button empties the line, and the item goes back to its add-to-cart form.
            var removed = phone.Do("tap button_remove");
            Assert.Contains("Total\nRD$ 0.00", removed);
            Assert.Contains("- Arroz Integral 2 Lb | RD$ 135.00 | RD$ 120.00 | (button_add_to_cart)", removed);
        }

        // "Comprar nuevamente" from the seeded order and the favourites grouped by category.
        [Fact]
        public void MyProductsShowsBuyAgainAndFavourites()
        {
            using var phone = Phone.SignedIn();
            phone.Do("tap Mis productos");
            // The dairy heading shows once the favourites, grouped by category, have loaded.
            var mine = phone.WaitFor("# Lácteos");
            Assert.Contains("# COMPRAR NUEVAMENTE...", mine);
            Assert.Contains("- Arroz Selecto 5 Lb", mine);
            Assert.Contains("# Aceites", mine);
            Assert.Contains("- Leche Entera 1 L", mine);
        }

        // The specials, sorted by price, then filtered by a category (from the home's categories) that the sorting keeps.
        [Fact]
        public void SpecialsAreSortedAndFiltered()
        {
            using var phone = Phone.SignedIn();
            phone.Do("menu");
            phone.Do("tap Góndolas");
            phone.WaitFor("Despensa");
            // Opening the gondolas first loads the home categories, which the specials' category
            // filter is built from.
            phone.Do("menu");
            phone.Do("tap Especiales");
            phone.WaitFor("5 articulos");
            var sorted = phone.Do("pick Ordenar Por Precio (desde menor)");
            Assert.True(sorted.IndexOf("Refresco De Limón") < sorted.IndexOf("Arroz Integral"), sorted);
            Assert.True(sorted.IndexOf("Aceite De Soya") < sorted.IndexOf("Abanico De Pie"), sorted);
            // Choosing Despensa filters the specials down to its 2 items.
            Assert.Contains("2 articulos", phone.Do("select Despensa"));
            // Sorting again after the filter keeps it: there are still 2 items and the drink stays
            // out.
            var filtered = phone.Do("pick Ordenar Por Precio (desde mayor)");
            Assert.Contains("2 articulos", filtered);
            Assert.True(filtered.IndexOf("Aceite De Soya") < filtered.IndexOf("Arroz Integral"), filtered);
            Assert.DoesNotContain("Refresco", filtered);
        }

        // Search from the toolbar; results and the term kept in the history; a term nothing matches: the app's message.
        [Fact]
        public void SearchFindsProducts()
        {
            using var phone = Phone.SignedIn();
            phone.Do("tap search");
            // The term is typed into the field labelled Buscar.
            var found = phone.Do("type Buscar jugo");
            Assert.Contains("2 articulos", found);
            Assert.Contains("- Jugo De Naranja 1 L", found);
            Assert.DoesNotContain("Arroz", found);
            // The term appears in the history row next to a cancel icon.
            Assert.Contains("| jugo | ({Cancel})", found);
            // For a term that nothing matches, the app's message quotes the term.
            Assert.Contains("\"xyzw\"", phone.Do("type Buscar xyzw"));
        }

        // The minimum quantity: list items and the product page refuse to go below it; quantities show in the product's decimal places.
        [Fact]
        public void QuantityNeverGoesBelowTheMinimum()
        {
            // Water counts in whole units with a minimum of 2; cheese has one decimal place, steps
            // of 0.5 and a minimum of 0.5.
            var water = new Product { ProductId = "P1013", Name = "Agua", Minimum = 2, InCart = 2, ProductTypeId = 1, ProductTypeStep = "1" };
            var cheese = new Product { ProductId = "P1011", Name = "Queso", Minimum = 0.5m, InCart = 0.5m, ProductTypeId = 2, ProductTypeDecimal = "1", ProductTypeStep = "0.5" };
            var lists = new CartBaseViewModel(null, null, null, null);
            var item = new ProductItem(water);
            // Taking 1 from 2 would drop below the minimum of 2, so InCart stays at 2 and the
            // toast names the minimum.
            lists.ChangeQty(item, -1);
            Assert.Equal(2, item.InCart);
            Assert.Contains("Cantidad mínima 2", Toasts());
            lists.ChangeQty(item, 1);
            // One step up from 2 gives 3, shown without decimals, and the item is flagged as
            // changed.
            Assert.Equal("3", item.InCartDisplay);
            Assert.True(item.ChangeQty);
            var pound = new ProductItem(cheese);
            Assert.Equal("0.5", pound.InCartDisplay); // in the product's own decimal places
            Assert.Equal("0.5", new ProductItem(cheese, null).InCartDisplay); // as a category's list builds it
            // One 0.5 step up from 0.5 gives 1, shown as 1.0 in the product's single decimal
            // place.
            lists.ChangeQty(pound, 1);
            Assert.Equal("1.0", pound.InCartDisplay);

            // The product page keeps its own Quantity, separate from the item's InCart, and
            // applies the same minimum to it.
            var page = new ProductViewModel(null, null, null, null) { ProductItem = new ProductItem(cheese), Quantity = 0.5m };
            page.ChangeQty(-1);
            Assert.Equal(0.5m, page.Quantity);
            Assert.Contains("Cantidad mínima 0.5", Toasts());
            page.ChangeQty(1);
            Assert.Equal("1.0", page.QuantityDisplay);
        }

        // Search: a term under 3 characters clears the results; the history keeps the last 10 terms.
        [Fact]
        public async Task SearchClearsShortTermsAndKeepsTenTerms()
        {
            // The test uses the shared core services but a new CachingService whose Search key is
            // cleared, so terms saved by earlier runs do not count towards the ten.
            var core = CoreServices.Current;
            var caching = new CachingService();
            await caching.Clear("Search");
            var vm = new SearchProductViewModel(core.Account, core.Cart, core.Product, core.Kart, caching);
            await vm.OnAppearing();
            // OnAppearing loads the history asynchronously, so the test steps the main queue until
            // the history is set.
            Until(() => vm.ProductCollectionSearch != null);

            // Kept reads the saved history and blocks until it arrives; an empty list is the
            // default when nothing is stored.
            List<AppShopingCart.Search> Kept() => Task.Run(() => caching.GetSafeAsync("Search", new List<AppShopingCart.Search>())).Result;
            vm.SearchTerm = "jugo";
            await vm.EnterSearchCommand.Execute();
            Assert.Equal(2, vm.ProductCollection.Count);
            // The term is saved after the command returns, so the test polls the cache for it.
            Until(() => Kept().Any(s => s.Name == "jugo"));
            vm.SearchTerm = "ju";
            // Setting a two-character term, without running any command, clears the results by
            // itself.
            Until(() => vm.ProductCollection.Count == 0);

            // Eleven terms, one more than the history keeps.
            var terms = new[] { "arroz", "aceite", "leche", "queso", "agua", "refresco", "detergente", "abanico", "licuadora", "habichuelas", "naranja" };
            foreach (var term in terms)
            {
                await vm.SearchCommand.Execute(new SearchParams(term));
                Until(() => Kept().Any(s => s.Name == term));
            }
            Until(() => !vm.IsBusy);
            // The history lists the newest term first and is capped at 10: that is the reversed
            // list without its last entry, so arroz drops out.
            Assert.Equal(terms.Reverse().Take(10), vm.ProductCollectionSearch.Select(s => s.Name));
            Assert.Equal(terms.Reverse().Take(10), Kept().Select(s => s.Name));
        }

        // Infinite scroll: pages count from 0, a category page holds 60, a short page ends the list, the sort is kept.
        [Fact]
        public async Task CategoryLoadsTheNextPageWithTheSameSort()
        {
            var products = new PagedProducts();
            var vm = new CategoryViewModel(null, null, products, null);
            vm.NavigateTo(Parameters.InitWitValue("CategoryId", "cat-todo"));
            await vm.OnAppearing();
            // The first load asks for page 0 with no sort and gets 60 of the 75 products.
            Until(() => vm.ProductCollection.Count == 60);
            // Sort index 3 reaches the service as sort 4, as the recorded "0:4" shows.
            vm.SortedByIndex = 3;
            // Changing the sort reloads page 0 and replaces the list rather than appending to it,
            // so the list still holds 60.
            Until(() => products.Asked.Count == 2 && vm.ProductCollection.Count == 60);
            await vm.ProductCollection.LoadMoreAsync();
            // Page 1 brings the remaining 15 (75 − 60); that is fewer than 60, so CanLoadMore
            // turns false.
            Assert.Equal(75, vm.ProductCollection.Count);
            Assert.False(vm.ProductCollection.CanLoadMore);
            Assert.Equal(new[] { "0:", "0:4", "1:4" }, products.Asked);
            // Distinct ids confirm that no product was added twice across the two pages.
            Assert.Equal(75, vm.ProductCollection.Select(p => p.ProductId).Distinct().Count());
        }

        /// <summary>
        /// Counts the lines of the screen text that start with part.
        /// </summary>
        static int Count(string text, string part) => text.Split('\n').Count(l => l.StartsWith(part));

        static string Toasts()
        {
            // The shared toast list is locked while it is read.
            lock (DeviceDialogs.Toasts)
            {
                return string.Join("\n", DeviceDialogs.Toasts);
            }
        }

        // Runs the app's main queue until the condition holds (10 s at most).
        static void Until(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                // The test fails after 10 seconds instead of hanging.
                Assert.True(clock.Elapsed.TotalSeconds < 10, "timed out");
                // Runs the work queued for the app's main thread, which the view models' updates
                // in these tests depend on.
                MainQueue.Instance.RunPending();
                Thread.Sleep(20);
            }
        }

        // Another device (the shop's web) places a paid pickup order for the signed-in account.
        static void PlacePaidPickupOrder(string server)
        {
            using var http = new HttpClient { BaseAddress = new Uri(server) };
            // B base64-encodes UTF-8 text; ids, credentials and the client segment of the path are
            // all sent in this form.
            string B(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
            string Post(string path, string json, string hash = null)
            {
                var request = new HttpRequestMessage(HttpMethod.Post, path + "/" + B("web")) { Content = new StringContent(json, Encoding.UTF8, "application/json") };
                // The client header is empty before sign-in and carries the encoded auth token
                // after it.
                request.Headers.Add("client", hash == null ? "" : B(hash));
                var body = http.Send(request).Content.ReadAsStringAsync().Result;
                // Every reply has to report no error, so a failing step stops the test at that
                // call.
                Assert.Contains("\"error\":false", body);
                return body;
            }
            // The sign-in reply holds the token under data.auth, and the next two calls send it.
            var auth = Newtonsoft.Json.Linq.JObject.Parse(Post("/auth/submit", $"{{\"username\":\"{B("demo@shop.example")}\",\"password\":\"{B("Demo1234")}\"}}"))["data"]["auth"].ToString();
            Post("/cart/add", $"{{\"id\":\"{B("P1004")}\",\"qty\":1}}", auth);
            // The slot id is the date two days ahead as yyyyMMdd followed by -1.
            var slot = DateTime.Today.AddDays(2).ToString("yyyyMMdd") + "-1";
            // Pays with a saved card and its CVV for that pickup slot; this creates order 100002,
            // which the home then offers check-in for.
            Post("/checkout", $"{{\"payment\":{{\"cc\":{{\"id\":\"cc-visa\",\"cvv\":\"{B("123")}\"}}}},\"d1\":{{\"locationslotid\":\"{slot}\"}}}}", auth);
        }

        // 75 products in one category, 60 a page; records each page asked as "page:sort".
        sealed class PagedProducts : IProductService
        {
            /// <summary>
            /// Each entry is "page:sort", with an empty sort when none was given.
            /// </summary>
            public readonly List<string> Asked = new List<string>();

            public Task<Category> GetCategory(string categoryId, int page = 0, CancellationToken ct = default, int? sortedBy = null)
            {
                lock (Asked)
                {
                    // With no sort, the string concatenation of page 0 and null gives "0:".
                    Asked.Add(page + ":" + sortedBy);
                }
                // Page p starts at p × 60 and takes at most 60 of what is left: page 0 gives
                // P0–P59, page 1 gives P60–P74 (15), and any later page gives none, since Clamp
                // keeps the count at 0.
                var products = Enumerable.Range(page * 60, Math.Clamp(75 - page * 60, 0, 60)).Select(i => new Product { ProductId = "P" + i, Name = "p" + i });
                return Task.FromResult(new Category { CategoryId = categoryId, Name = "Todo", ItemCount = 75, Products = products.ToList(), SubCategories = new List<Category>() });
            }

            /// <summary>
            /// Members outside the category view model's paging throw, so a call to any of them
            /// fails the test.
            /// </summary>
            public Task<IEnumerable<Category>> GetGondolaCategories(CancellationToken ct = default, bool forceRefresh = true) => throw new NotSupportedException();

            public Task<ProductList> GetProductsInSpecial(int page = 0, string category = null, CancellationToken ct = default, int? sortedBy = null) => throw new NotSupportedException();

            public Task<ProductList> SearchProducts(string searchTerm, int page = 0, int? sortedBy = null, int? limit = null, CancellationToken ct = default) => throw new NotSupportedException();

            public Task<Product> GetProduct(string productId, CancellationToken ct = default) => throw new NotSupportedException();

            public Task<List<ProductPrediction>> SearchProductsPredction(string searchTerm, int limit) => throw new NotSupportedException();
        }
    }
}
