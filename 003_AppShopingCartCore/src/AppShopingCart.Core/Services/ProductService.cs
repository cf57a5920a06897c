/*
 * Fetches catalog data (categories, category pages, specials, searches, search predictions and
 * product details) through a Refit-generated REST client and maps the transfer objects into app
 * models. Every call that reaches the network first calls ValidateInternet(true), then sends the
 * inherited Token, GetSource() and GetHash(false), with numeric and text arguments passed through
 * Encoded(). All methods but the gondola categories call ValidateResponse on the reply before
 * mapping it. Only gondola categories use a cache: a non-forced call reads the cache, and a miss
 * falls back to the network and stores any non-empty result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Product;
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Core.Services.Response;
using Refit;

namespace AppShopingCart.Core.Services
{
    public class ProductService : BaseApiService, IProductService
    {

        /// <summary>
        /// Built once in the constructor over the inherited _client, so all requests from this
        /// service share that client.
        /// </summary>
        private readonly IProductApi _productApi;

        public ProductService(IEnvironmentService environmentService,
                              IDeviceService deviceService,
                              ICachingService cachingService,
                              ISessionService sessionService) : base(deviceService, sessionService, cachingService)
        {
            // The base address must be set before RestService.For builds the client, because the
            // routes declared on IProductApi are resolved against it.
            _client.BaseAddress = new Uri(environmentService.GetServerUrl());

            // Request and response bodies are handled by Newtonsoft.Json instead of Refit's
            // default serializer.
            _productApi = RestService.For<IProductApi>(_client, new RefitSettings()
            {
                ContentSerializer = new NewtonsoftJsonContentSerializer()
            });
        }

        // Categories
        public async Task<IEnumerable<Category>> GetGondolaCategories(CancellationToken ct = default, bool forceRefresh = true)
        {
            IEnumerable<Category> categories = Enumerable.Empty<Category>();

            // With the default forceRefresh of true the cache is skipped and the network is always
            // queried.
            if (!forceRefresh)
            {
                categories = await GetCategoriesCached().GetAwaiter();
            }

            // A null or empty cached list counts as a miss, so an empty cache never short-circuits
            // the request.
            if (categories.IsNullOrEmpty())
            {
                ValidateInternet(true);
                // The category id comes from the inherited defaultCategoryId, and the last
                // argument is zero passed through Encoded() like the other numeric arguments.
                CategoryResponse response = await _productApi.GetCategories(Token, defaultCategoryId, GetSource(), GetHash(false), 0.Encoded());

                // If response is null the whole null-conditional chain yields null, and that null
                // is returned to the caller unchanged.
                IEnumerable<Category> categoriesResponse = response?.Categories.Safe().ToCategories();

                // Empty results are not written, so the next non-forced call goes back to the
                // network instead of reading an empty cache.
                if (!categoriesResponse.IsNullOrEmpty())
                {
                    SaveCategoryToCache(categoriesResponse);
                }

                return categoriesResponse;
            }
            return categories;
        }

        public async Task<Category> GetCategory(string categoryId, int page = 0, CancellationToken ct = default, int? sortedBy = null)
        {
            ValidateInternet(true);
            // A missing sortedBy falls back to sort mode 1; for example, a null sortedBy sends
            // 1.Encoded().
            int sortBy = sortedBy != null ? sortedBy.Value : 1;
            // The page size is fixed at 60 through the cantidad argument.
            ProductsByCategoryReponse response = await _productApi.GetProductsForCategory(token: Token,
                                                                                 idCategory: categoryId?.Encoded(),
                                                                                 hash: GetHash(false),
                                                                                 source: GetSource(),
                                                                                 sortBy: sortBy.Encoded(),
                                                                                 page: page.Encoded(),
                                                                                 cantidad: 60.Encoded());

            response.ValidateResponse(throwInternetError: false);

            Category category = response
                    ?.Category
                    ?.ToCategory();

            // A reply without a category maps to null, and the caller gets null instead of a
            // partly filled category.
            if (category == null)
            {
                return null;
            }

            // ItemCount takes the response's Cantidad field, not the number of products mapped on
            // this page.
            category.ItemCount = response.Cantidad;
            category.SubCategories = response?.Categories?.ToCategories();
            // Product image URLs are built from the response's BaseImageUrl. SubCategories or
            // Products stay null when the reply omits those lists.
            category.Products = response?.Products?.ToProducts(response.BaseImageUrl);

            return category;


        }

        public async Task<ProductList> GetProductsInSpecial(int page = 0, string category = null, CancellationToken ct = default, int? sortedBy = null)
        {
            ValidateInternet(true);
            int sortBy = sortedBy != null ? sortedBy.Value : 1;

            // Unlike GetCategory, no page size is sent, and the category string is passed as given
            // without Encoded().
            ProductSpecialsReponse response = await _productApi.GetProductsSpecials(token: Token,
                                                                                source: GetSource(),
                                                                                hash: GetHash(false),                                        
                                                                                sortBy: sortBy.Encoded(),
                                                                                page: page.Encoded(),
                                                                                category: category);

            response.ValidateResponse(throwInternetError: false);

            // ItemCount comes from the response's Total field.
            return new ProductList()
            {
                ItemCount = response.Total,
                Products = response?.Products.ToProducts(response.BaseImgUrl)
            };

        }

        public async Task<ProductList> SearchProducts(string searchTerm, 
                                                      int page = 0, 
                                                      int? sortedBy = null,
                                                      int? limit = null,
                                                      CancellationToken ct = default)
        {
            ValidateInternet(true);

            // A null search term stays null, so the keyword argument is sent as null.
            string search = searchTerm?.Encoded();
            int sortBy = sortedBy != null ? sortedBy.Value : 1;
            SearchProductsResponse response = await _productApi.SearchProducts(token: Token, 
                                                                               keywordRaw: search, 
                                                                               source: GetSource(),
                                                                               hash: GetHash(false), 
                                                                               page: page.Encoded(),
                                                                               sortBy: sortBy.Encoded(),
                                                                               cantidad: limit.GetValueOrDefault().Encoded());

            response.ValidateResponse(throwInternetError: false);
            // ItemCount comes from Cantidad, which may differ from the number of products on the
            // returned page.
            return new ProductList()
            {
                ItemCount = response.Cantidad,
                Products = response?.Products.ToProducts(response.BaseImgUrl)
            };

        }

        public async Task<List<ProductPrediction>> SearchProductsPredction(string searchTerm, int limit)
        {

            ValidateInternet(true);

            string search =searchTerm?.Encoded();



            // The third argument is the literal "encode", and the limit is encoded like the other
            // numeric arguments.
            ProductPredictionResponse response = await _productApi.SearchProductsPredction(Token, search, "encode", limit.Encoded());

            response.ValidateResponse(throwInternetError: false);
            // Returns the response's Data list without mapping it.
            return response.Data;

        }

     

        public async Task<Product> GetProduct(string productId, CancellationToken ct = default)
        {
            ValidateInternet(true);

            ProductReponse response = await _productApi.GetProductDetails(token: Token,
                                                                          productId: productId.Encoded(),
                                                                          source: GetSource(),
                                                                          hash: GetHash(false));

            response.ValidateResponse(throwInternetError: false);

            // Specs and pictures arrive as separate lists in the reply and are attached to the
            // mapped product afterwards.
            Product product = response.Product.ToProduct();

            product.SpecGroups = response.Specs.ToSpecGroup();
            product.Pictures = response.Pictures.ToPictures();

            // When the reply has no pictures, a single entry is built from the product's main
            // ImageUrl for both sizes, so Pictures always holds at least one item.
            if (product.Pictures.Count() <= 0)
            {
                product.Pictures = new List<Picture>()
                {
                    new Picture()
                    {
                        Enlarged = product.ImageUrl,
                        Thumbnail = product.ImageUrl
                    }
                };
            }

            return product;
        }

    }
}
