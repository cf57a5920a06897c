/*
 * Declares the product catalogue HTTP calls as a Refit interface, covering categories, products by
 * category, specials, search, search prediction and product detail. Each route ends with {token}.
 * Paging, sorting and result limits travel as the x-p, x-s and x-l request headers, not as query
 * strings.
 */
using System.Threading.Tasks;
using AppShopingCart.Core.Services.Response;
using Refit;

namespace AppShopingCart.Core.Services
{
    [Headers("Content-Type:application/json")]
    public interface IProductApi
    {
        [Get("/product/categories/{token}")]
        Task<CategoryResponse> GetCategories(string token, [Header("categorieId")] string categoryId, [Header("source")] string source, [Header("client")] string client, [Header("x-p")] string page);

        /// <summary>
        /// AliasAs binds token and idCategory to the {token} and {id} placeholders, and the hash
        /// argument is sent as the client header.
        /// </summary>
        [Get("/product/category/{id}/{token}")]
        Task<ProductsByCategoryReponse> GetProductsForCategory([AliasAs("token")] string token, [AliasAs("id")] string idCategory, [Header("client")] string hash, [Header("source")] string source, [Header("x-s")] string sortBy, [Header("x-p")] string page, [Header("x-l")] string cantidad);

        [Get("/product/especially/{token}")]
        Task<ProductSpecialsReponse> GetProductsSpecials([AliasAs("token")] string token, [Header("source")] string source, [Header("client")] string hash, [Header("x-s")] string sortBy, [Header("x-p")] string page, [Header("category")] string category);

        [Get("/product/search/{token}")]
        Task<SearchProductsResponse> SearchProducts([AliasAs("token")] string token, [Header("search")] string keywordRaw, [Header("source")] string source, [Header("client")] string hash, [Header("x-p")] string page, [Header("x-s")] string sortBy, [Header("x-l")] string cantidad);

        /// <summary>
        /// Unlike the other calls here, sends no source or client header, only search, format and
        /// the x-l limit.
        /// </summary>
        [Get("/product/search-prediction/{token}")]
        Task<ProductPredictionResponse> SearchProductsPredction(string token, [Header("search")] string search, [Header("format")] string format, [Header("x-l")] string limit);

        [Get("/product/detail/{id}/{token}")]
        Task<ProductReponse> GetProductDetails([AliasAs("token")] string token, [AliasAs("id")] string productId, [Header("source")] string source, [Header("client")] string hash);
    }
}
