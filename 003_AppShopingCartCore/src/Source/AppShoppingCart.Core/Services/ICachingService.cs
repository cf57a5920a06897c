/*
 * Declares an asynchronous key-value cache: reads take a default value, writes return a value,
 * with Account helpers and per-key or full clearing.
 */
using System.Threading.Tasks;
using AppShopingCart.Core.Models.Account;

namespace AppShopingCart.Core.Services
{
    public interface ICachingService
    {
        string AccountKey { get; }
        Task<T> GetSafeAsync<T>(string key, T defaultValue);
        Task<T> SaveAsync<T>(string key, T value);
        Task<Account> GetUserAsync();
        Task<Account> SaveUserAsync(Account user);
        Task ClearAll();
        Task Clear(string key);
    }
}
