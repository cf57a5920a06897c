/*
 * Fetches the home screen data. GetHome checks connectivity, then calls the settings API with the
 * session token, a source and a hash. It validates the reply, caches any categories and maps
 * banners and categories into a Home model.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Api;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Setting;
using Refit;

namespace AppShopingCart.Core.Services
{
    public class SettingService : BaseApiService, ISettingService
    {
        private readonly ISettingAPI _settingApi;

        public SettingService(IEnvironmentService environmentService, IDeviceService deviceService, ICachingService cachingService, ISessionService sessionService)
            : base(deviceService, sessionService, cachingService)
        {
            // Refit builds request paths relative to the client's BaseAddress, so it is set before
            // the API proxy is created.
            _client.BaseAddress = new Uri(environmentService.GetServerUrl());
            
            // The Newtonsoft serializer is used so that the JsonProperty keys on the response
            // classes apply.
            _settingApi = RestService.For<ISettingAPI>(_client, new RefitSettings
            {
                ContentSerializer = new NewtonsoftJsonContentSerializer()
            });
        }

        public async Task<Home> GetHome(CancellationToken ct = default, bool forceRefresh = true)
        {
            ValidateInternet();

            var response = await _settingApi.GetHome(Token, GetSource(), GetHash(forceRefresh));

            response.ValidateResponse();

            var categories = response?.Categories.ToCategories();

            // Empty or null results skip caching, leaving any cached categories untouched.
            if (!categories.IsNullOrEmpty())
            {
                SaveCategoryToCache(categories);
            }

            var bannerBaseURl = response?.BannerBaseImageUrl;

            // Banners stays null when the reply has no banner array, because ?. short-circuits
            // before ToList.
            return new Home
            {
                Banners = response?.Banners?.Safe().Select(a => new Banner(bannerBaseURl, a)).ToList(),
                Categories = categories,
            };
        }
    }
}
