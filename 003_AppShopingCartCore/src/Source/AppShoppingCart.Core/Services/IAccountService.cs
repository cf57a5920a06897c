/*
 * Declares asynchronous account operations: orders, addresses with state and sector lookups,
 * profile, saved cards, shopping lists, passwords, loyalty and account deletion. Every method
 * except CheckDocument accepts a CancellationToken, but its position varies: some signatures put
 * it first and others put it last. Results arrive as response wrappers, domain models, or bare
 * bool and string values.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using AppShoppingCart.Models;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Models.List;
using AppShopingCart.Core.Models.Order;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Core.Services.Response;

namespace AppShopingCart.Core.Services
{
    public interface IAccountService
    {
        DateTime DefaultDob { get; }

        //Orders
        Task<MyProductsResponse> GetMyProductsAsync(CancellationToken ct, int page = 0);
        /// <summary>
        /// Page defaults to 0 here and in GetMyProductsAsync, so callers may leave it out.
        /// </summary>
        Task<OrderList> GetMyOrderHistory(CancellationToken ct, int page = 0);
        Task<Order> GetMyOrder(string OrderKey, CancellationToken ct);
        /// <summary>
        /// Returns a bare string, while OrderModify returns a BaseResponse.
        /// </summary>
        Task<string> OrderItemModify(string OrderId, string TmpKey, Request.OrderItemRequest request, CancellationToken ct);
        Task<BaseResponse> OrderModify(string OrderId, Request.OrderModifyRequest request, CancellationToken ct);
        /// <summary>
        /// Takes only a request object with no separate order id, and reports the outcome as a
        /// bool.
        /// </summary>
        Task<bool> OrderCancel(Request.OrderCancelRequest request, CancellationToken ct);

        //Address
        Task<AddressesResponse> SaveAddress(Address address, CancellationToken ct);
        Task<BaseResponse> SaveContact(ContactDto dto, CancellationToken ct);
        /// <summary>
        /// Takes a single Address but returns a collection of addresses.
        /// </summary>
        Task<IEnumerable<Address>> ByDefaultAddress(Address address, CancellationToken ct);
        Task<BaseResponse> DeleteAddress(Address address, CancellationToken ct);
        Task<AddressResponse> GetAddressById(string addressId, CancellationToken ct);

        /// <summary>
        /// State and Sector are written with their full namespaces, which selects the Setting
        /// models.
        /// </summary>
        Task<IEnumerable<AppShopingCart.Core.Models.Setting.State>> GetStates(string search, string countryId, CancellationToken ct);
        Task<IEnumerable<AppShopingCart.Core.Models.Setting.Sector>> GetSectors(string stateId, string search, CancellationToken ct);
        Task<IEnumerable<Address>> GetMyAddresses(CancellationToken ct);

        //Profile
        Task<Profile> GetProfile(CancellationToken ct);
        Task<BaseResponse> RegisterClient(RegisterRequest client, CancellationToken ct);
        Task<BaseResponse> UpdateClient(Clients client, CancellationToken ct);


        //Credit Card
        Task<IEnumerable<CreditCard>> GetMySaveCards(CancellationToken ct);
        Task<BaseResponse> DeleteCreditCart(CreditCard cc, CancellationToken ct);
        Task<CreditCard> RegisterCreditCart(CreditCard cc, CancellationToken ct);
        Task<BaseResponse> UpdateCreditCard(CreditCardDto cc, CancellationToken ct);


        //List
        Task<IEnumerable<ShoppingLists>> GetMyShoppingList(CancellationToken ct);
        /// <summary>
        /// This is the only method that gives ct a default, so it can be called without a token.
        /// </summary>
        Task<ShoppingListProduct> GetMyShoppingListItem(string ListId, CancellationToken ct = default);
        Task<BaseResponse> ForgotPwd(string userName, CancellationToken ct);
        Task<BaseResponse> ChangePassword(Password pwd, CancellationToken ct);
        /// <summary>
        /// From here on, several methods take ct first and their string arguments after it, so
        /// named arguments help avoid mixing them up.
        /// </summary>
        Task<BaseResponse> RemoveList(CancellationToken ct, string listId);
        Task<BaseResponse> CreateShoppingList(CancellationToken ct, string listName);
        Task<Loyalty> GetLoyalty(CancellationToken ct, string DocumentId, string LoyaltyId);
        /// <summary>
        /// Reports the outcome as a bool rather than a response object.
        /// </summary>
        Task<bool> DeleteAccount(CancellationToken ct, string reason, string userPassword);
        Task<ProfilePoints> GetProfilePoints(CancellationToken ct);
        Task<BaseResponse> ChangeMyFavorite(string ProductId, bool IsFavorite, CancellationToken ct);
        /// <summary>
        /// This is the only method with no CancellationToken, so a caller cannot cancel it.
        /// </summary>
        Task<DocumentValidateResponse> CheckDocument(string rnc);
    }
}
