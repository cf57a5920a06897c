/*
 * Carries out account operations (products, orders, addresses, contacts, profile, cards, shopping
 * lists, passwords, favourites) against the account HTTP API through a Refit proxy built in the
 * constructor. Every async method follows the same path: it calls ValidateInternet(true), builds
 * the request values with Encoded(), awaits one proxy call, and runs ValidateResponse so failure
 * flags in the reply become exceptions. It then returns the reply or a model mapped from it. Most
 * calls pass Token with GetSource() and GetHash(true) from the base class; calls that omit some of
 * these are noted where they happen.
 */
using AppShoppingCart.Models;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Models.List;
using AppShopingCart.Core.Models.Order;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Core.Services.Request;
using AppShopingCart.Core.Services.Response;
using Newtonsoft.Json;
using Refit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace AppShopingCart.Core.Services
{
    public class AccountService : BaseApiService, IAccountService
    {
        /// <summary>
        /// Fixed fallback date of birth, 1 January 2000 with DateTimeKind.Unspecified; the getter
        /// returns the same readonly value on every read.
        /// </summary>
        public DateTime DefaultDob
        {
            get => _defaultDob;
        }

        private readonly DateTime _defaultDob = new DateTime(2000, 01, 01);
        private readonly IAccountApi _accountApi;

        /// <summary>
        /// Passes null as the third base argument. The environment's server URL becomes the base
        /// address of the inherited _client, and the Refit proxy created on that client sends every
        /// IAccountApi call there, with Json.NET serializing request bodies and replies.
        /// </summary>
        public AccountService(IEnvironmentService environmentService,
            IDeviceService deviceService,
            ISessionService sessionService) : base(deviceService,
             sessionService, null)
        {
            _client.BaseAddress = new Uri(environmentService.GetServerUrl());
            _accountApi = RestService.For<IAccountApi>(_client, new RefitSettings { ContentSerializer = new NewtonsoftJsonContentSerializer() });
        }

        public async Task<MyProductsResponse> GetMyProductsAsync(CancellationToken ct, int page = 0)
        {
            ValidateInternet(true);

            // The argument order here (hash before source) follows the GetMyProducts signature and
            // differs from most calls below.
            MyProductsResponse response = await _accountApi.GetMyProducts(Token, GetHash(true), GetSource());

            response.ValidateResponse();

            return response;
        }

        public async Task<OrderList> GetMyOrderHistory(CancellationToken ct, int page = 0)
        {
            ValidateInternet(true);

            // The page number is sent as its decimal text, so page 2 becomes "2" before Encoded();
            // the last argument is a fixed "0" sent the same way.
            var response = await _accountApi.GetOrderHistory(
                Token,
                Constants.DefaultOrderHistoryGroup.Encoded(),
                GetSource(),
                GetHash(true),
                page.ToString().Encoded(),
                "0".Encoded());
            response.ValidateResponse();

            // ToOrderHistory maps the validated reply to the OrderList model, so callers never see
            // the raw response.
            return response.ToOrderHistory();
        }

        public async Task<AddressesResponse> SaveAddress(Address address, CancellationToken ct)
        {
            ValidateInternet(true);

            var dto = address.ToDto();

            // The reply is returned as is after validation, while GetMyAddresses maps its list to
            // Address models.
            AddressesResponse saveResults = await _accountApi.SaveAddress(Token, GetSource(), GetHash(true), dto);

            saveResults.ValidateResponse();

            return saveResults;
        }

        public async Task<BaseResponse> SaveContact(ContactDto dto, CancellationToken ct)
        {
            ValidateInternet(true);

            var saveResults = await _accountApi.SaveContact(Token, GetHash(true), GetSource(), dto);


            saveResults.ValidateResponse();

            return saveResults;
        }

        public async Task<IEnumerable<Address>> ByDefaultAddress(Address address, CancellationToken ct)
        {
            ValidateInternet(true);

            var dto = address.ToDto();

            // The same encoded AddressId goes in the route argument and as the Key of the request
            // body.
            var request = new DefaultObjectRequest
            {
                Key = dto.AddressId.Encoded()
            };

            AddressesResponse result = await _accountApi.SetDefaultAddress(dto.AddressId.Encoded(), Token,
                GetSource(), GetHash(true), request);

            result.ValidateResponse();

            // The caller receives the address list from the reply, run through Safe(), mapped to
            // Address models and copied into a List, not the address that was passed in.
            return result.Addresses.Safe().Select(a => a.ToAddress()).ToList();
        }

        public async Task<BaseResponse> DeleteAddress(Address address, CancellationToken ct)
        {
            ValidateInternet(true);

            var dto = address.ToDto();

            var request = new DefaultObjectRequest
            {
                Key = dto.AddressId.Encoded()
            };

            // Built the same way as ByDefaultAddress, with the encoded AddressId both in the route
            // and in Key.
            var result = await _accountApi.DeleteAddress(dto.AddressId.Encoded(), Token, GetSource(), GetHash(true),
                request);


            result.ValidateResponse();

            return result;
        }

        public async Task<AddressResponse> GetAddressById(string addressId, CancellationToken ct)
        {
            ValidateInternet(true);

            // The encoded addressId is the first argument, ahead of Token.
            AddressResponse result =
                await _accountApi.GetAddressById(addressId.Encoded(), Token, GetSource(), GetHash(true));


            result.ValidateResponse();

            return result;
        }

        public async Task<IEnumerable<State>> GetStates(string search, string countryId, CancellationToken ct)
        {
            ValidateInternet(true);

            // No source or hash is sent here; a null search stays null through ?. instead of
            // reaching Encoded().
            StatesResponse result = await _accountApi.GetStates(Token, countryId.Encoded(), search?.Encoded());


            result.ValidateResponse();

            // Each state entry is wrapped through the State constructor rather than a mapping
            // extension.
            return result.States.Safe().Select(a => new State(a)).ToList();
        }

        public async Task<IEnumerable<Sector>> GetSectors(string stateId, string search, CancellationToken ct)
        {
            ValidateInternet(true);

            // Both stateId and search may be null; ?. passes null on instead of calling Encoded().
            var result = await _accountApi.GetSectors(Token, stateId?.Encoded(), search?.Encoded());


            result.ValidateResponse();

            return result.Sectors.Safe().Select(a => new Sector(a)).ToList();
        }

        public async Task<IEnumerable<Address>> GetMyAddresses(CancellationToken ct)
        {
            ValidateInternet(true);

            AddressesResponse results = await _accountApi.GelAllAddresses(Token, GetSource(), GetHash(true));

            results.ValidateResponse();

            return results.Addresses.Safe().Select(a => a.ToAddress()).ToList();
        }

        public async Task<Profile> GetProfile(CancellationToken ct)
        {
            ValidateInternet(true);

            // The second argument is a fixed literal passed as is, not through Encoded().
            ProfileResponse result = await _accountApi.GetProfile(Token, "Rg==", GetSource(), GetHash(true));

            result.ValidateResponse();

            // The profile is assembled from several parts of the reply. The base profile is mapped
            // first, then the loyalty, preference and cash objects are constructed from their
            // reply fields, whatever those hold.
            var profile = result.Profile.ToProfile();

            profile.Loyalty = new Loyalty(result.loyalty);
            profile.Preference = new Preference(result.Preference);
            profile.QuanemexCash = new QuanemexCash(result.QuanemexCash);

            // Address is the only part checked for null; without a reply address, whatever
            // ToProfile set is kept.
            if (result.Address != null)
                profile.Address = new Address(result.Address);

            return profile;
        }

        public async Task<ProfilePoints> GetProfilePoints(CancellationToken ct)
        {
            ValidateInternet(true);

            ProfilePointsResponse result = await _accountApi.GetProfilePoints(Token, GetSource(), GetHash(true));

            result.ValidateResponse();

            // Only Balance is copied from the reply; the other ProfilePoints members keep their
            // defaults.
            return new ProfilePoints { Balance = result.Balance };
        }

        public async Task<BaseResponse> RegisterClient(RegisterRequest client, CancellationToken ct)
        {
            ValidateInternet(true);

            // Registration sends Token and source but no hash, and the RegisterRequest goes out
            // without field-by-field encoding here.
            BaseResponse result = await _accountApi.Register(Token, GetSource(), client);

            result.ValidateResponse();

            return result;
        }

        public async Task<BaseResponse> UpdateClient(Clients client, CancellationToken ct)
        {
            ValidateInternet(true);

            var saveResults = await _accountApi.UpdateProfile(Token, GetSource(), GetHash(true), client.ToDto());
            saveResults.ValidateResponse();

            return saveResults;
        }

        public async Task<DocumentValidateResponse> CheckDocument(string rnc)
        {
            ValidateInternet(true);

            // rnc is passed without Encoded(), and neither source nor hash is sent.
            DocumentValidateResponse saveResults = await _accountApi.CheckDocument(Token, rnc);


            saveResults.ValidateResponse();

            return saveResults;
        }

        public async Task<IEnumerable<CreditCard>> GetMySaveCards(CancellationToken ct)
        {
            ValidateInternet(true);

            CreditCardsResponse results = await _accountApi.GetMyCards(Token, GetSource(), GetHash(true));

            results.ValidateResponse();

            // The reply's cards go through Safe() and are mapped to CreditCard models in a new
            // List.
            return results.Cards.Safe().Select(a => a.ToCreditCard()).ToList();
        }

        public async Task<BaseResponse> DeleteCreditCart(CreditCard cc, CancellationToken ct)
        {
            ValidateInternet(true);

            var request = new DefaultObjectRequest
            {
                Key = cc.Id.Encoded()
            };

            // request.Key already holds the encoded id, so it is reused as the route value instead
            // of being encoded a second time.
            var results = await _accountApi.DeleteCard(request.Key, Token, GetSource(), GetHash(true), request);


            results.ValidateResponse();

            return results;
        }

        public async Task<CreditCard> RegisterCreditCart(CreditCard cc, CancellationToken ct)
        {
            ValidateInternet(true);

            // Every string field of the card, including the number and CVV, goes through
            // Encoded(); only the IsDefault flag is sent as a plain bool.
            var request = new RegisterCreditCardRequest
            {
                IsDefault = cc.ByDefault,
                CardNumber = cc.Number.Encoded(),
                CVV = cc.CVV.Encoded(),
                ExpirationMonth = cc.ExpirationMonth.Encoded(),
                ExpirationYear = cc.ExpirationYear.Encoded(),
                Name = cc.Owner.Encoded(),
            };

            var results = await _accountApi.RegisterCreditCard(Token, GetSource(), GetHash(true), request);


            results.ValidateResponse();

            // Returns the card from the reply mapped to CreditCard, not the instance that was
            // passed in.
            return results.Card.ToCreditCard();
        }

        public async Task<BaseResponse> UpdateCreditCard(CreditCardDto cc, CancellationToken ct)
        {
            ValidateInternet(true);

            // The update body carries the key, default flag, expiry and name; the card number and
            // CVV are not part of it.
            var request = new CreditCardUpdateDTO
            {
                Key = cc.Id.Encoded(),
                By_default = cc.By_default,
                ExpirationMonth = cc.ExpirationMonth.Encoded(),
                ExpirationYear = cc.ExpirationYear.Encoded(),
                Name = cc.Name.Encoded(),
            };

            var results = await _accountApi.UpdateCreditCard(cc.Id.Encoded(), Token, GetSource(), GetHash(true),
                request);


            results.ValidateResponse();

            return results;
        }

        public async Task<IEnumerable<ShoppingLists>> GetMyShoppingList(CancellationToken ct)
        {
            ValidateInternet(true);

            MyListsResponse results = await _accountApi.GetMyShoppingLists(Token, GetSource(), GetHash(true));


            results.ValidateResponse();

            return results.ShoppingList.Safe().Select(a => a.ToShoppingList()).ToList();
        }

        public async Task<ShoppingListProduct> GetMyShoppingListItem(string ListId, CancellationToken ct = default)
        {
            ValidateInternet(true);

            // The encoded ListId selects one list, and its reply is mapped to a single
            // ShoppingListProduct through ToShoppingList.
            MyListItemsResponse results =
                await _accountApi.GetMyShoppingListsItem(Token, ListId.Encoded(), GetSource(), GetHash(true));


            results.ValidateResponse();

            return results.ToShoppingList();
        }

        public async Task<BaseResponse> ForgotPwd(string userName, CancellationToken ct)
        {
            ValidateInternet(true);

            var request = new LostPasswordRequest
            {
                Account = userName.Encoded()
            };
            // Sent with Token and source but no hash, since the user is not expected to be signed
            // in for a lost password.
            var results = await _accountApi.LostPassword(Token, GetSource(), request);


            results.ValidateResponse();

            return results;
        }

        public async Task<BaseResponse> RemoveList(CancellationToken ct, string listId)
        {
            ValidateInternet(true);

            // A null listId reaches the proxy as null because of ?.
            var results = await _accountApi.RemoveShoppingList(Token, listId?.Encoded(), GetSource(), GetHash(true));


            results.ValidateResponse();

            return results;
        }

        public async Task<BaseResponse> CreateShoppingList(CancellationToken ct, string listName)
        {
            ValidateInternet(true);

            // A null, empty or whitespace-only name is replaced with the current local time from
            // DateTime.Now.ToString(), formatted by the current culture, so the list always gets a
            // name. For example, "  " becomes the timestamp text while "Groceries" is sent as
            // given; both pass through Encoded().
            var request = new ListAddRequest(string.IsNullOrWhiteSpace(listName)
                ? DateTime.Now.ToString().Encoded()
                : listName.Encoded());

            var results = await _accountApi.CreateShoppingList(Token, GetSource(), GetHash(true), request);


            results.ValidateResponse();

            return results;
        }

        public async Task<Loyalty> GetLoyalty(CancellationToken ct, string DocumentId, string LoyaltyId)
        {
            ValidateInternet(true);

            // Uses defaultSiteKey and defaultSiteUsername from the base class instead of source
            // and hash. The site key is passed as is, while the username, document and loyalty ids
            // are encoded.
            LoyaltyResponse result = await _accountApi.GetLoyalty(
                Token,
                defaultSiteKey,
                defaultSiteUsername.Encoded(),
                DocumentId.Encoded(),
                LoyaltyId.Encoded()
                );

            result.ValidateResponse();

            return new Loyalty(result.Loyalty);
        }

        public async Task<BaseResponse> ChangePassword(Password pwd, CancellationToken ct)
        {
            ValidateInternet(true);

            // All three password fields are encoded one by one into the DTO.
            var dto = new PasswordDto
            {
                NewPassword = pwd.NewPassword.Encoded(),
                NewPasswordConfirm = pwd.NewPasswordConfirm.Encoded(),
                OldPassword = pwd.OldPassword.Encoded()
            };

            var results = await _accountApi.Password(Token, GetSource(), GetHash(true), dto);


            results.ValidateResponse();

            return results;
        }

        public async Task<Order> GetMyOrder(string OrderKey, CancellationToken ct)
        {
            ValidateInternet(true);

            // OrderKey is passed as given, without Encoded().
            var results = await _accountApi.GetOrder(Token, OrderKey, GetSource(), GetHash(true));


            results.ValidateResponse();

            return results.ToOrder();
        }

        public async Task<string> OrderItemModify(string OrderId, string TmpKey, OrderItemRequest request, CancellationToken ct)
        {
            ValidateInternet(true);

            // OrderId and TmpKey are passed as given. The reply is only validated, and the method
            // returns an empty string on success.
            BaseResponse result = await _accountApi.ModifyItem(OrderId, Token, GetSource(), GetHash(true),
                TmpKey, request);

            result.ValidateResponse();

            return "";
        }

        public async Task<BaseResponse> OrderModify(string OrderId, OrderModifyRequest request,
            CancellationToken ct)
        {
            ValidateInternet(true);

            // The route id comes from request.OrderId; after validation a new empty BaseResponse
            // is returned instead of the reply.
            var result = await _accountApi.OrderModify(Token, request.OrderId, GetSource(), GetHash(true),
                request);

            result.ValidateResponse();

            return new BaseResponse();
        }

        public async Task<bool> OrderCancel(OrderCancelRequest request, CancellationToken ct)
        {
            ValidateInternet(true);

            // Returns true once validation passes; any failure surfaces as an exception from
            // ValidateResponse.
            var result = await _accountApi.OrderCancel(Token, request.OrderId, GetSource(), GetHash(true),
                request);


            result.ValidateResponse();

            return true;
        }

        public async Task<bool> DeleteAccount(CancellationToken ct, string reason, string userPassword)
        {
            ValidateInternet(true);

            // Sends Token and hash without source, and the reason and password go into the body as
            // given.
            var results = await _accountApi.DeleteAccount(Token, GetHash(true), new AccountCancelationRequest { Reason = reason, Password = userPassword });

            results.ValidateResponse();

            // ValidateResponse throws when Error is set, so reaching this line means Error is
            // false and the method returns true.
            return results.Error ? false : true;
        }

        public async Task<BaseResponse> ChangeMyFavorite(string ProductId, bool IsFavorite, CancellationToken ct)
        {
            ValidateInternet(true);

            // The product id is encoded and the favourite flag is sent as a plain bool; the reply
            // is returned after validation.
            var request = new FavoriteRequest
            {
                Id = ProductId.Encoded(),
                Favorite = IsFavorite
            };

            var results = await _accountApi.ChangeMyFavorite(Token, GetSource(), GetHash(true), request);


            results.ValidateResponse();

            return results;
        }
    }
}
