/*
 * Contract for catalogue reads: gondola categories, a category's products, specials, search, a
 * single product and search predictions. The paged calls default page to 0 and take an optional
 * sortedBy value.
 */
using AppShopingCart.Core.Models.Product;
using AppShopingCart.Core.Services.Response;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace AppShopingCart.Core.Services
{
    public interface IProductService
    {
        /// <summary>
        /// forceRefresh defaults to true, so a caller that omits it asks for a refresh.
        /// </summary>
        Task<IEnumerable<Category>> GetGondolaCategories(CancellationToken ct = default, bool forceRefresh = true);
        Task<Category> GetCategory(string categoryId, int page = 0, CancellationToken ct = default, int? sortedBy=null);
        Task<ProductList> GetProductsInSpecial(int page = 0, string category = null, CancellationToken ct = default, int? sortedBy=null);
        Task<ProductList> SearchProducts(string searchTerm, int page = 0, int? sortedBy = null, int? limit=null, CancellationToken ct = default);
        Task<Product> GetProduct(string Productid, CancellationToken ct = default);
        Task<List<ProductPrediction>> SearchProductsPredction(string searchTerm, int limit);
    }
}
