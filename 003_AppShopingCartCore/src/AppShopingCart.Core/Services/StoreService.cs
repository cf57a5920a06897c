/*
 * Loads store locations from two endpoints. GetStoresAsync reads pickup locations with the token,
 * the source and a forced hash. GetOurStoresAsync reads stores with the token only and keeps those
 * that have coordinates. Both check connectivity first and validate the reply before mapping
 * entries to Location.
 */
using Refit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Api;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Stores;
using AppShopingCart.Core.Services.Interface;

namespace AppShopingCart.Core.Services
{
    public class StoreService : BaseApiService, IStoreService
    {
        private readonly IStoreApi _storeApi;

        public StoreService(IEnvironmentService environmentService, IDeviceService deviceService, ISessionService sessionService) :
            base(deviceService, sessionService, null)
        {
            _client.BaseAddress = new Uri(environmentService.GetServerUrl());

            _storeApi = RestService.For<IStoreApi>(_client, new RefitSettings
            {
                ContentSerializer = new NewtonsoftJsonContentSerializer()
            });
        }

        public async Task<IEnumerable<Location>> GetStoresAsync(CancellationToken ct)
        {
            ValidateInternet();

            // GetHash(true) is fixed here, unlike SettingService.GetHome, where the caller chooses
            // the flag.
            var response = await _storeApi.GetStoresPickup(Token, GetSource(), GetHash(true));

            response.ValidateResponse();

            return response.Locations.Safe().Select(a => a.ToLocation()).ToList();
        }

        public async Task<IEnumerable<Location>> GetOurStoresAsync(CancellationToken ct)
        {
            ValidateInternet();

            var response = await _storeApi.GetStores(Token);

            response.ValidateResponse();

            // Entries lacking either Longitud or Latitude are dropped; for example, of three
            // stores where one is missing Latitude, two are returned.
            return response.StoreLocations.Safe().Where(a => a.Longitud.HasValue && a.Latitude.HasValue).Select(a => a.ToLocation()).ToList();
        }
    }
}
