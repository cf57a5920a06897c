/*
 * Contract for getting the home settings; a caller that omits forceRefresh asks for a refresh.
 */
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Models.Setting;

namespace AppShopingCart.Core.Services
{
    public interface ISettingService
    {
        Task<Home> GetHome(CancellationToken ct = default, bool forceRefresh = true);
    }
}
