/*
 * Contract for two asynchronous store lookups, each returning locations and taking a cancellation
 * token that has no default.
 */
using AppShopingCart.Core.Models.Stores;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace AppShopingCart.Core.Services.Interface
{
    public interface IStoreService
    {
        Task<IEnumerable<Location>> GetStoresAsync(CancellationToken ct);
        Task<IEnumerable<Location>> GetOurStoresAsync(CancellationToken ct);
    }
}
