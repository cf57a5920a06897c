/*
 * Declares the HTTP contract for account, sign-in, address, credit card, order, shopping list,
 * favorite and settings calls, which Refit turns into a client at runtime. Each attribute gives
 * the verb and route. Braced route segments are filled from the parameter of the same name,
 * [Header] parameters become request headers, and [Body] parameters are serialized as the payload.
 * Most calls carry a token in the route plus source and client headers.
 */
using AppShoppingCart.Models;
using Refit;
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Core.Services.Request;
using AppShopingCart.Core.Services.Response;
using System.Threading.Tasks;

namespace AppShopingCart.Core.Services
{
    /// <summary>
    /// This interface-level attribute adds the Content-Type header to every request below,
    /// including those with no body.
    /// </summary>
    [Headers("Content-Type:application/json")]
    public interface IAccountApi
    {

        [Get("/account/address/{token}")]
        Task<AddressesResponse> GelAllAddresses(string token, [Header("source")] string source, [Header("client")] string client);

        [Post("/account/address/{token}")]
        Task<AddressesResponse> SaveAddress(string token, [Header("source")] string source, [Header("client")] string client, [Body] AddressDto addressDto);

        [Get("/account/address/{id}/details/{token}")]
        Task<AddressResponse> GetAddressById(string id, string token, [Header("source")] string source, [Header("client")] string client);

        /// <summary>
        /// Removal and default-selection use POST to sub-routes, and return the address collection
        /// rather than one address.
        /// </summary>
        [Post("/account/address/{id}/remove/{token}")]
        Task<AddressesResponse> DeleteAddress(string id, string token, [Header("source")] string source, [Header("client")] string client, [Body] DefaultObjectRequest request);

        [Post("/account/address/{id}/default/{token}")]
        Task<AddressesResponse> SetDefaultAddress(string id, string token, [Header("source")] string source, [Header("client")] string client, [Body] DefaultObjectRequest request);

        /// <summary>
        /// Auth, LostPassword, ConfirmPassword and Register send the source header but no client
        /// header.
        /// </summary>
        [Post("/auth/submit/{token}")]
        Task<SignInResponse> Auth(string token, [Header("source")] string source, [Body] SignInRequest request);

        [Post("/auth/lost-password/{token}")]
        Task<BaseResponse> LostPassword(string token, [Header("source")] string source, [Body] LostPasswordRequest lostPasswordRequest);


        /// <summary>
        /// Sends no body; the values travel in the prekey and confirmkey headers.
        /// </summary>
        [Post("/auth/confirm/{token}")]
        Task<BaseResponse> ConfirmPassword(string token, [Header("source")] string source, [Header("prekey")] string prekey, [Header("confirmkey")] string confirmkey);

        [Post("/account/profile/new-password/{token}")]
        Task<BaseResponse> Password(string token, [Header("source")] string source, [Header("client")] string client, [Body] PasswordDto passwordDto);
        /// <summary>
        /// Here client precedes source, the reverse of most methods. Both are strings, so swapped
        /// positional arguments would still compile but would put each value in the wrong header.
        /// </summary>
        [Post("/account/contact/{token}")]
        Task<ContactResponse> SaveContact(string token, [Header("client")] string client, [Header("source")] string source, [Body] ContactDto contactDto);

        [Get("/account/creditcard/{token}")]
        Task<CreditCardsResponse> GetMyCards(string token, [Header("source")] string source, [Header("client")] string client);

        /// <summary>
        /// Registering returns one card, SetDefaultCard returns the card collection, and DeleteCard
        /// returns only a BaseResponse.
        /// </summary>
        [Post("/account/creditcard/{token}")]
        Task<CreditCardResponse> RegisterCreditCard(string token, [Header("source")] string source, [Header("client")] string client ,[Body] RegisterCreditCardRequest request);

        [Get("/account/creditcard/{id}/details/{token}")]
        Task<CreditCardResponse> GetCardById(string id, string token, [Header("source")] string source, [Header("client")] string client);

        [Post("/account/creditcard/{id}/update/{token}")]
        Task<BaseResponse> UpdateCreditCard(string id,string token, [Header("source")] string source, [Header("client")] string client, [Body] CreditCardUpdateDTO dto);

        [Post("/account/creditcard/{id}/confirm/{token}")]
        Task<BaseResponse> ConfirmCreditCard(string id, string token, [Header("source")] string source, [Header("client")] string client, [Body] ConfirmCreditCardRequest request);

        [Post("/account/creditcard/{id}/remove/{token}")]
        Task<BaseResponse> DeleteCard(string id, string token, [Header("source")] string source, [Header("client")] string client, [Body] DefaultObjectRequest request);

        [Post("/account/creditcard/{id}/default/{token}")]
        Task<CreditCardsResponse> SetDefaultCard(string id, string token, [Header("source")] string source, [Header("client")] string client, [Body] DefaultObjectRequest request);

        /// <summary>
        /// Refit binds route values by name, so token listed before group still fills the right
        /// segment. Paging goes in headers, not the query string: page "2" and limit "20" send x-p:
        /// 2 and x-l: 20.
        /// </summary>
        [Get("/account/order/{group}/list/{token}")]
        Task<OrdersResponse> GetOrderHistory(string token, string group, [Header("source")] string source, [Header("client")] string client, [Header("x-p") ] string page, [Header("x-l")]string limit);

        /// <summary>
        /// GetOrder and OrderModify share one route and differ only by verb.
        /// </summary>
        [Get("/account/order/{id}/modify/{token}")]
        Task<OrderResponse> GetOrder(string token, string id, [Header("source")] string source, [Header("client")] string client);

        [Post("/account/order/{id}/modify/{token}")]
        Task<BaseResponse> OrderModify(string token, string id, [Header("source")] string source, [Header("client")] string client, [Body] OrderModifyRequest orderModifyRequest);

        /// <summary>
        /// The order here is id then token, the opposite of GetOrder and OrderModify. Callers
        /// passing positional strings must follow it. Only this call sends tmpkey.
        /// </summary>
        [Post("/account/order/{id}/modify/item/{token}")]
        Task<OrderItemResponse> ModifyItem(string id, string token, [Header("source")] string source, [Header("client")] string client, [Header("tmpkey")] string tmpkey, [Body] OrderItemRequest request);


        [Post("/account/order/{id}/cancel/{token}")]
        Task<BaseResponse> OrderCancel(string token, string id, [Header("source")] string source, [Header("client")] string client, [Body] OrderCancelRequest request);

        [Get("/account/profile/{token}")]
        Task<ProfileResponse> GetProfile(string token, [Header("type")] string type, [Header("source")] string source, [Header("client")] string client);

        [Get("/account/profile/balance/{token}")]
        Task<ProfilePointsResponse> GetProfilePoints(string token, [Header("source")] string source, [Header("client")] string client);

        [Post("/account/profile/{token}")]
        Task<BaseResponse> UpdateProfile(string token, [Header("source")] string source, [Header("client")] string client, [Body] ClientDto clientDto);

        [Post("/account/new-password/{token}")]
        Task<BaseResponse> UpdatePassword(string token, [Header("source")] string source, [Header("client")] string client, [Body] PasswordDto passwordDto);

        [Get("/account/profile/{document}/check-document/{token}")]
        Task<DocumentValidateResponse> CheckDocument(string token, [Header("document")] string document);

        [Post("/account/{token}")]
        Task<BaseResponse> Register(string token, [Header("source")] string source, [Body] RegisterRequest request);

        /// <summary>
        /// client precedes source here, as in SaveContact.
        /// </summary>
        [Get("/account/favorite/{token}")]
        Task<MyProductsResponse> GetMyProducts(string token, [Header("client")] string client, [Header("source")] string source);

        [Get("/account/shopping-list/{token}")]
        Task<MyListsResponse> GetMyShoppingLists(string token, [Header("source")] string source, [Header("client")] string client);

        [Get("/account/shopping-list/{id}/items/{token}")]
        Task<MyListItemsResponse> GetMyShoppingListsItem(string token, string id, [Header("source")] string source, [Header("client")] string client);

        /// <summary>
        /// List creation is routed under /cart, while reading and deleting lists stay under
        /// /account.
        /// </summary>
        [Post("/cart/create-list/{token}")]
        Task<BaseResponse> CreateShoppingList(string token, [Header("source")] string source, [Header("client")] string client, [Body] ListAddRequest ListRequest);

        /// <summary>
        /// Deletion is a POST with no body.
        /// </summary>
        [Post("/account/shopping-list/{id}/delete/{token}")]
        Task<BaseResponse> RemoveShoppingList(string token, string id, [Header("source")] string source, [Header("client")] string client);

        /// <summary>
        /// Settings lookups send neither source nor client; their filters, such as country and
        /// search text, go in headers.
        /// </summary>
        [Get("/setting/address/state/{token}")]
        Task<StatesResponse> GetStates(string token, [Header("countryid")] string countryId, [Header("search")] string search);

        [Get("/setting/address/sector/{token}")]
        Task<SectorResponse> GetSectors(string token, [Header("stateid")] string stateId, [Header("search")] string searchparams);

        /// <summary>
        /// The parameter site_userkey is sent under the header name userkey.
        /// </summary>
        [Get("/setting/site/loyalty/point/{token}")]
        Task<LoyaltyResponse> GetLoyalty(string token, [Header("userkey")] string site_userkey, [Header("site-username")] string site_username, [Header("documentid")] string documentid, [Header("loyaltyid")] string loyaltyid);

        /// <summary>
        /// Cancellation identifies the customer through a hashClient header instead of client.
        /// </summary>
        [Post("/account/cancel/{token}")]
        Task<BaseResponse> DeleteAccount(string token, [Header("hashClient")] string hashClient, [Body] AccountCancelationRequest request);
        /// <summary>
        /// Favorites are read with GET and changed with POST on the same route.
        /// </summary>
        [Post("/account/favorite/{token}")]
        Task<BaseResponse> ChangeMyFavorite(string token, [Header("source")] string source, [Header("client")] string client, [Body] FavoriteRequest request);
    }
}
