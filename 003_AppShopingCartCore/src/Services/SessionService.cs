/*
 * Tracks the signed-in account and publishes it through a BehaviorSubject that starts as null, so
 * subscribers see every sign-in and sign-out. SignIn sends encoded credentials and device details
 * through a Refit client built on the base class's HTTP client. It turns the response into an
 * Account, caches it when asked, publishes it and then updates the cart amount. RefreshLogin
 * restores a cached account without calling the server, and Signout clears the cache and publishes
 * null.
 */
using AppShopingCart.Core.Exceptions;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Core.Services.Request;
using AppShopingCart.Core.Services.Response;
using AppShoppingCart.Models;
using Newtonsoft.Json;
using Refit;
using System;
using System.Net.Http;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;

namespace AppShopingCart.Core.Services
{
    public class SessionService : BaseApiService, ISessionService
    {
        private readonly IAccountApi _accountApi;
        private readonly IKart _kart;


        public BehaviorSubject<Account> CurrentUser { get; private set; }
        public string CurrentEnvironment { get; private set; }
        /// <summary>
        /// Maps each published account to true or false; a BehaviorSubject replays its latest
        /// value, so a new subscriber gets the current state at once.
        /// </summary>
        public IObservable<bool> IsAuthenticated => CurrentUser?.Select(a => a != null);


        public SessionService(IEnvironmentService environmentService, IDeviceService deviceService, ICachingService cachingService, IKart kart) : base(deviceService, null, cachingService)
        {
            CurrentUser = new BehaviorSubject<Account>(null);
            // The Refit client below is built on this same client, so its calls go to the server
            // URL the environment service returns.
            _client.BaseAddress = new Uri(environmentService.GetServerUrl());

            _accountApi = RestService.For<IAccountApi>(_client, new RefitSettings()
            {
                ContentSerializer = new NewtonsoftJsonContentSerializer()
            });

            CurrentEnvironment = environmentService.GetEnvironment();
            _kart = kart;
        }
        /// <summary>
        ///Sign the user into the API
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public async Task<Account> SignIn(string username, string password, bool rememberme = false, CancellationToken ct = default)
        {
            var device = _deviceService.GetDevice();
            var body = new SignInRequest()
            {
                UserName = username.Encoded(),
                Password = password.Encoded(),
                Agent = new DeviceDto()
                {
                    Device = device.Device,
                    OS = device.OS,
                    OsVersion = device.OsVersion,
                    IMEI = device.IMEI,
                    Manufacturer = device.Manufacturer,
                    AppVersion = device.AppVersion,
                    Model = device.Model
                }
            };
            var response = await _accountApi.Auth(Token, GetSource(), body);


            // The error flag is checked before ValidateResponse, so the server's own message is
            // surfaced as an ApiHandledException.
            if (response.Error)
            {
                throw new ApiHandledException(response.Message);
            }

            response.ValidateResponse(false);

            var currentUser = new Account()
            {
                FullName = response.AccountDefaults.FullName,
                Username = response.AccountDefaults.UserName,
                HashClient = response.AccountDefaults.Auth,
                Id = response.AccountDefaults.Id,
                SalesforceCustomerId = response.AccountDefaults.SalesForceCustomerId
            };

            // Only remembered sign-ins are cached, and RefreshLogin can restore only what was
            // cached here.
            if (rememberme)
                await _cachingService.SaveUserAsync(currentUser);

            // The user is published before the cart refresh, so if RefreshCartAmount throws, the
            // user is still signed in (and cached if remembered).
            CurrentUser.OnNext(currentUser);


            await _kart.RefreshCartAmount(response.AccountDefaults.CurrentKartAmount);


            return currentUser;
        }
        /// <summary>
        /// Tries to refresh a previous login
        /// </summary>
        /// <returns>Returns true if there stored credentials are valid</returns>
        public async Task<bool> RefreshLogin()
        {
            var user = await _cachingService.GetUserAsync();

            // A cached entry with an empty or whitespace Id counts as no stored login, and nothing
            // is published.
            if (string.IsNullOrWhiteSpace(user.Id))
            {
                Console.WriteLine("Login Not Found");
                return false;
            }
            else
            {
                Console.WriteLine("Login Found " + user.FullName);
                CurrentUser.OnNext(user);
                return true;
            }


        }

        /// <summary>
        /// Clears the current user & logs out
        /// </summary>
        /// <returns></returns>
        public async Task Signout()
        {
            // Clears all cached data, not only the user; publishing null then makes
            // IsAuthenticated emit false.
            await _cachingService.ClearAll();
            CurrentUser.OnNext(null);
        }
    }
}
