/*
 * Refit request contract for fetching the home settings; Refit builds the HTTP client from these
 * attributes.
 */
using AppShopingCart.Core.Services.Response;
using Refit;
using System.Threading.Tasks;

namespace AppShopingCart.Core.Services
{
    [Headers("Content-Type:application/json")]
    public interface ISettingAPI
    {
        /// <summary>
        /// The token argument fills {token} in the route, while source and client are sent as
        /// request headers.
        /// </summary>
        [Get("/setting/site/home/{token}")]
        Task<HomeResponse> GetHome(string token, [Header("source")] string source, [Header("client")] string client);
    }
}
