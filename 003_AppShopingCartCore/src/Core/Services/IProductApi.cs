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

        [Get("/product/category/{id}/{token}")]
        Task<ProductsByCategoryReponse> GetProductsForCategory(string token, string id, [Header("client")] string client, [Header("source")] string source, [Header("x-s")] string xsource, [Header("x-p")] string xpage, [Header("x-l")] string xlimit);

        [Get("/product/especially/{token}")]
        Task<ProductSpecialsReponse> GetProductsSpecials(string token, [Header("source")] string source, [Header("client")] string client, [Header("x-s")] string xsource, [Header("x-p")] string page, [Header("category")] string category);

        [Get("/product/search/{token}")]
        Task<SearchProductsResponse> SearchProducts(string token, [Header("search")] string search, [Header("source")] string source, [Header("client")] string client, [Header("x-p")] string page, [Header("x-s")] string sortedBy, [Header("x-l")] string limit);

        [Get("/product/search-prediction/{token}")]
        Task<ProductPredictionResponse> SearchProductsPredction(string token, [Header("search")] string search, [Header("format")] string format, [Header("x-l")] string limit);

        [Get("/product/detail/{id}/{token}")]
        Task<ProductReponse> GetProductDetails(string token, string id, [Header("source")] string source, [Header("client")] string client);
    }
}
