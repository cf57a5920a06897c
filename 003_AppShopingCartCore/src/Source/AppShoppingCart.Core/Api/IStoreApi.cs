/*
 * Refit contract for two HTTP GET calls, each placing its token argument in the route.
 */
using AppShopingCart.Core.Services.Response;
using Refit;
using System.Threading.Tasks;

namespace AppShopingCart.Core.Api
{
    public interface IStoreApi
    {
        /// <summary>
        /// The source and client arguments go out as request headers.
        /// </summary>
        [Get("/checkout/shipping-rate/{token}")]
        Task<ShippingRateResponse> GetStoresPickup(string token, [Header("source")] string source,[Header("client")] string client);

        [Get("/setting/site/stores/{token}")]
        Task<StoresResponse> GetStores(string token);

    }



}
