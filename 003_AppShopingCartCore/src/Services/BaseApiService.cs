/*
 * Shared base for API services: it holds one static HttpClient with a 20-second timeout, the
 * device, session and caching services passed in by subclasses, and helpers that build request
 * values. Subclasses call ValidateInternet before a request, then read Token, GetHash, GetSource
 * and the default site values, each passed through Encoded except defaultSource. Categories are
 * kept in the caching service under one key, written by SaveCategoryToCache and read back by
 * GetCategoriesCached as an observable.
 */
using AppShopingCart.Core.Exceptions;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Product;
using AppShopingCart.Core.Services.Dto;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace AppShopingCart.Core.Services
{
    public abstract class BaseApiService : IBaseService
    {
        protected readonly IDeviceService _deviceService;
        protected readonly ISessionService _sessionService;
        protected readonly ICachingService _cachingService;
        /// <summary>
        /// Static, so every subclass instance shares the one client built once in the static
        /// constructor.
        /// </summary>
        protected static readonly HttpClient _client;
        const int _serviceTimeout = 20;

        /// <summary>
        /// Exposes the same 20 seconds the client timeout is built from, so both stay in step.
        /// </summary>
        public TimeSpan ServiceTimeout => TimeSpan.FromSeconds(_serviceTimeout);
        public string defaultSource { get => (("mobile")); }
        public string defaultCategoryId { get => ("b0993d8d1ed557df39ce7ac05cd7a784".Encoded()); }

        public string defaultSiteKey { get => ("YOUR_SITE_KEY".Encoded()); }
        public string defaultSiteUsername { get => ("YOUR_SITE_USERNAME".Encoded()); }
        public string defaultSiteId { get => ("YOUR_SITE_ID".Encoded()); }


        public bool IsConnectedToInternet => Connectivity.NetworkAccess == NetworkAccess.Internet;

        static BaseApiService()
        {
            var handler = new HttpClientHandler();

            _client = new HttpClient(handler)
            {
                Timeout = TimeSpan.FromSeconds(_serviceTimeout)
            };
        }

        public BaseApiService(IDeviceService deviceService, ISessionService sessionService, ICachingService cachingService)
        {
            _deviceService = deviceService;
            _sessionService = sessionService;
            _cachingService = cachingService;
        }

        protected void ValidateInternet(bool showMessage = true)
        {
            // Throws unless Connectivity reports full internet access; showMessage is only passed
            // on to the exception.
            if (!IsConnectedToInternet)
                throw new NotConnectedToInternetException(showMessage);
        }

        public string Token => _deviceService?.GetDeviceIMEI().Encoded();

        /// <summary>
        /// Gets the current login auth hash
        /// </summary>
        /// <param name="valid">If true, throws error if hash is null AND user is logged in</param>
        /// <returns></returns>
        public string GetHash(bool valid = true)
        {
            // CurrentUser.Value may be null when no one is logged in, which gives a null hash.
            var hash = _sessionService.CurrentUser.Value?.HashClient;
            // With valid set to false, a missing hash is returned as null instead of throwing.
            if (string.IsNullOrEmpty(hash) && valid)
                throw new AuthenticationRequiredException();

            return hash?.Encoded();
        }
        public string GetSource()
                => defaultSource?.Encoded();

        public IObservable<IEnumerable<Category>> GetCategoriesCached()
        {
            // Falls back to an empty sequence when nothing is stored; the task becomes an
            // observable that yields once.
            return _cachingService.GetSafeAsync(CacheKeys.GondolasKey, Enumerable.Empty<Category>()).ToObservable();

        }

        protected async Task SaveCategoryToCache(IEnumerable<Category> categories)
        {
            await _cachingService.SaveAsync(CacheKeys.GondolasKey, categories);
        }
    }



}
