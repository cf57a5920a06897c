/*
 * Stores values as JSON strings in Xamarin.Essentials SecureStorage under string keys, with typed
 * read and write helpers and a fixed key for the user account. Reads return a default given by the
 * caller when a key has no value, and the clear methods run synchronously and return a completed
 * task.
 */
using AppShopingCart.Core.Models.Account;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace AppShopingCart.Core.Services
{
    public class CachingService : ICachingService
    {
        private static readonly string UserKey = "ABCDE";
        public string AccountKey => UserKey;

        public async Task<T> GetSafeAsync<T>(string key, T defaultValue)
        {
            try
            {
                var stored = await SecureStorage.GetAsync(key);

                if (stored is null)
                    return defaultValue;

                // Exceptions other than KeyNotFoundException, such as those from deserialization,
                // reach the caller.
                return JsonConvert.DeserializeObject<T>(stored);
            }
            catch (KeyNotFoundException)
            {

                return defaultValue;
            }
        }

        public async Task<T> SaveAsync<T>(string key, T value)
        {
            await SecureStorage.SetAsync(key, JsonConvert.SerializeObject(value));
            // Returns the argument as passed, after the write completes.
            return value;
        }

        public async Task<Account> GetUserAsync()
        {
            try
            {
                // With no stored account this yields a new empty Account, not null.
                return await this.GetSafeAsync(UserKey, new Account());

            }
            catch (KeyNotFoundException)
            {

                return null;
            }

        }
        public async Task<Account> SaveUserAsync(Account user) => await this.SaveAsync(UserKey, user);


        public Task ClearAll()
        {
            try
            {
                // Removes every SecureStorage entry, not only the keys written through this class.
                SecureStorage.RemoveAll();
            }
            catch (KeyNotFoundException)
            {

            }
            return Task.CompletedTask;
        }

        public Task Clear(string key)
        {
            try
            {
                SecureStorage.Remove(key);
            }
            catch (KeyNotFoundException)
            {

            }
            return Task.CompletedTask;
        }
    }
}
