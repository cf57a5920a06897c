#pragma warning disable
namespace Refit.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Reflection;
    using System.Threading.Tasks;

    using AppShopingCart.CoreRefitInternalGenerated;

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [Preserve]
    [Obfuscation(Exclude=true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal static class Generated
    {
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude=true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class AppShopingCartCoreServicesIAccountApi : global::AppShopingCart.Core.Services.IAccountApi
        {
            
            public AppShopingCartCoreServicesIAccountApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            
            public HttpClient Client { get; }
            readonly IRequestBuilder requestBuilder;
            

            
            public Task<global::AppShopingCart.Core.Services.Response.AddressesResponse> GelAllAddresses(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.AddressesResponse>)requestBuilder.BuildRestResultFuncForMethod("GelAllAddresses", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.AddressesResponse> SaveAddress(String token, String source, String client, global::AppShopingCart.Core.Services.Dto.AddressDto addressDto)
            {
                var arguments = new object[] { token, source, client, addressDto };
                return ((Task<global::AppShopingCart.Core.Services.Response.AddressesResponse>)requestBuilder.BuildRestResultFuncForMethod("SaveAddress", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Dto.AddressDto),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.AddressResponse> GetAddressById(String id, String token, String source, String client)
            {
                var arguments = new object[] { id, token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.AddressResponse>)requestBuilder.BuildRestResultFuncForMethod("GetAddressById", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.AddressesResponse> DeleteAddress(String id, String token, String source, String client, global::AppShopingCart.Core.Services.Request.DefaultObjectRequest request)
            {
                var arguments = new object[] { id, token, source, client, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.AddressesResponse>)requestBuilder.BuildRestResultFuncForMethod("DeleteAddress", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.DefaultObjectRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.AddressesResponse> SetDefaultAddress(String id, String token, String source, String client, global::AppShopingCart.Core.Services.Request.DefaultObjectRequest request)
            {
                var arguments = new object[] { id, token, source, client, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.AddressesResponse>)requestBuilder.BuildRestResultFuncForMethod("SetDefaultAddress", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.DefaultObjectRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.SignInResponse> Auth(String token, String source, global::AppShopingCart.Core.Services.Request.SignInRequest request)
            {
                var arguments = new object[] { token, source, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.SignInResponse>)requestBuilder.BuildRestResultFuncForMethod("Auth", new Type[] { typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.SignInRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.BaseResponse> LostPassword(String token, String source, global::AppShopingCart.Core.Services.Request.LostPasswordRequest lostPasswordRequest)
            {
                var arguments = new object[] { token, source, lostPasswordRequest };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("LostPassword", new Type[] { typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.LostPasswordRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.BaseResponse> ConfirmPassword(String token, String source, String prekey, String confirmkey)
            {
                var arguments = new object[] { token, source, prekey, confirmkey };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("ConfirmPassword", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.BaseResponse> Password(String token, String source, String client, global::AppShopingCart.Core.Services.Dto.PasswordDto clientDto)
            {
                var arguments = new object[] { token, source, client, clientDto };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("Password", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Dto.PasswordDto),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.ContactResponse> Pickup(String token, String client, String source, global::AppShopingCart.Core.Services.Dto.ContactDto contactDto)
            {
                var arguments = new object[] { token, client, source, contactDto };
                return ((Task<global::AppShopingCart.Core.Services.Response.ContactResponse>)requestBuilder.BuildRestResultFuncForMethod("Pickup", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Dto.ContactDto),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.CreditCardsResponse> GetMyCards(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.CreditCardsResponse>)requestBuilder.BuildRestResultFuncForMethod("GetMyCards", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.CreditCardResponse> RegisterCreditCard(String token, String source, String client, global::AppShopingCart.Core.Services.Request.RegisterCreditCardRequest request)
            {
                var arguments = new object[] { token, source, client, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.CreditCardResponse>)requestBuilder.BuildRestResultFuncForMethod("RegisterCreditCard", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.RegisterCreditCardRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.CreditCardResponse> GetCardById(String id, String token, String source, String client)
            {
                var arguments = new object[] { id, token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.CreditCardResponse>)requestBuilder.BuildRestResultFuncForMethod("GetCardById", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.BaseResponse> UpdateCreditCard(String id, String token, String source, String client, global::AppShopingCart.Core.Services.Dto.CreditCardUpdateDTO dto)
            {
                var arguments = new object[] { id, token, source, client, dto };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("UpdateCreditCard", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Dto.CreditCardUpdateDTO),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.BaseResponse> ConfirmCreditCard(String id, String token, String source, String client, global::AppShopingCart.Core.Services.Request.ConfirmCreditCardRequest request)
            {
                var arguments = new object[] { id, token, source, client, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("ConfirmCreditCard", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.ConfirmCreditCardRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.BaseResponse> DeleteCard(String id, String token, String source, String client, global::AppShopingCart.Core.Services.Request.DefaultObjectRequest request)
            {
                var arguments = new object[] { id, token, source, client, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("DeleteCard", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.DefaultObjectRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.CreditCardsResponse> SetDefaultCard(String id, String token, String source, String client, global::AppShopingCart.Core.Services.Request.DefaultObjectRequest request)
            {
                var arguments = new object[] { id, token, source, client, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.CreditCardsResponse>)requestBuilder.BuildRestResultFuncForMethod("SetDefaultCard", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.DefaultObjectRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.OrdersResponse> GetOrderHistory(String token, String group, String source, String client, String page, String limit)
            {
                var arguments = new object[] { token, group, source, client, page, limit };
                return ((Task<global::AppShopingCart.Core.Services.Response.OrdersResponse>)requestBuilder.BuildRestResultFuncForMethod("GetOrderHistory", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.OrderResponse> GetOrder(String token, String id, String source, String client)
            {
                var arguments = new object[] { token, id, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.OrderResponse>)requestBuilder.BuildRestResultFuncForMethod("GetOrder", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task OrderModify(String token, String id, String source, String client, global::AppShopingCart.Core.Services.Request.OrderModifyRequest orderModifyRequest)
            {
                var arguments = new object[] { token, id, source, client, orderModifyRequest };
                return (Task)requestBuilder.BuildRestResultFuncForMethod("OrderModify", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.OrderModifyRequest),  })(Client, arguments);
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.OrderItemResponse> ModifyItem(String id, String token, String source, String client, String tmpkey, global::AppShopingCart.Core.Services.Request.OrderItemRequest request)
            {
                var arguments = new object[] { id, token, source, client, tmpkey, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.OrderItemResponse>)requestBuilder.BuildRestResultFuncForMethod("ModifyItem", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.OrderItemRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.BaseResponse> OrderCancel(String token, String id, String source, String client, global::AppShopingCart.Core.Services.Request.OrderCancelRequest request)
            {
                var arguments = new object[] { token, id, source, client, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("OrderCancel", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.OrderCancelRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.ProfileResponse> GetProfile(String token, String type, String source, String client)
            {
                var arguments = new object[] { token, type, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.ProfileResponse>)requestBuilder.BuildRestResultFuncForMethod("GetProfile", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.ProfilePointsResponse> GetProfilePoints(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.ProfilePointsResponse>)requestBuilder.BuildRestResultFuncForMethod("GetProfilePoints", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.BaseResponse> UpdateProfile(String token, String source, String client, global::AppShopingCart.Core.Services.Dto.ClientDto clientDto)
            {
                var arguments = new object[] { token, source, client, clientDto };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("UpdateProfile", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Dto.ClientDto),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.BaseResponse> UpdatePassword(String token, String source, String client, global::AppShopingCart.Core.Services.Dto.PasswordDto clientDto)
            {
                var arguments = new object[] { token, source, client, clientDto };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("UpdatePassword", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Dto.PasswordDto),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.DocumentValidateResponse> CheckDocument(String token, String document)
            {
                var arguments = new object[] { token, document };
                return ((Task<global::AppShopingCart.Core.Services.Response.DocumentValidateResponse>)requestBuilder.BuildRestResultFuncForMethod("CheckDocument", new Type[] { typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.BaseResponse> Register(String token, String source, global::AppShoppingCart.Models.RegisterRequest request)
            {
                var arguments = new object[] { token, source, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("Register", new Type[] { typeof(String), typeof(String), typeof(global::AppShoppingCart.Models.RegisterRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.MyProductsResponse> GetMyProducts(String token, String client, String source)
            {
                var arguments = new object[] { token, client, source };
                return ((Task<global::AppShopingCart.Core.Services.Response.MyProductsResponse>)requestBuilder.BuildRestResultFuncForMethod("GetMyProducts", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.MyListsResponse> GetMyShoppingLists(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.MyListsResponse>)requestBuilder.BuildRestResultFuncForMethod("GetMyShoppingLists", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.MyListItemsResponse> GetMyShoppingListsItem(String token, String id, String source, String client)
            {
                var arguments = new object[] { token, id, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.MyListItemsResponse>)requestBuilder.BuildRestResultFuncForMethod("GetMyShoppingListsItem", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.BaseResponse> CreateShoppingList(String token, String source, String client, global::AppShopingCart.Core.Services.Request.ListAddRequest ListRequest)
            {
                var arguments = new object[] { token, source, client, ListRequest };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("CreateShoppingList", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.ListAddRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.BaseResponse> RemoveShoppingList(String token, String id, String source, String client)
            {
                var arguments = new object[] { token, id, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("RemoveShoppingList", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.StatesResponse> GetStates(String token, String countryId, String search)
            {
                var arguments = new object[] { token, countryId, search };
                return ((Task<global::AppShopingCart.Core.Services.Response.StatesResponse>)requestBuilder.BuildRestResultFuncForMethod("GetStates", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.SectorResponse> GetSectors(String token, String stateId, String searchparams)
            {
                var arguments = new object[] { token, stateId, searchparams };
                return ((Task<global::AppShopingCart.Core.Services.Response.SectorResponse>)requestBuilder.BuildRestResultFuncForMethod("GetSectors", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.LoyaltyResponse> GetLoyalty(String token, String site_userkey, String site_username, String documentid, String loyaltyid)
            {
                var arguments = new object[] { token, site_userkey, site_username, documentid, loyaltyid };
                return ((Task<global::AppShopingCart.Core.Services.Response.LoyaltyResponse>)requestBuilder.BuildRestResultFuncForMethod("GetLoyalty", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.BaseResponse> DeleteAccount(String token, String hashClient, global::AppShopingCart.Core.Services.Request.AccountCancelationRequest request)
            {
                var arguments = new object[] { token, hashClient, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("DeleteAccount", new Type[] { typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.AccountCancelationRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.BaseResponse> ChangeMyFavorite(String token, String source, String client, global::AppShopingCart.Core.Services.Request.FavoriteRequest request)
            {
                var arguments = new object[] { token, source, client, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("ChangeMyFavorite", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.FavoriteRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.AddressesResponse> global::AppShopingCart.Core.Services.IAccountApi.GelAllAddresses(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.AddressesResponse>)requestBuilder.BuildRestResultFuncForMethod("GelAllAddresses", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.AddressesResponse> global::AppShopingCart.Core.Services.IAccountApi.SaveAddress(String token, String source, String client, global::AppShopingCart.Core.Services.Dto.AddressDto addressDto)
            {
                var arguments = new object[] { token, source, client, addressDto };
                return ((Task<global::AppShopingCart.Core.Services.Response.AddressesResponse>)requestBuilder.BuildRestResultFuncForMethod("SaveAddress", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Dto.AddressDto),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.AddressResponse> global::AppShopingCart.Core.Services.IAccountApi.GetAddressById(String id, String token, String source, String client)
            {
                var arguments = new object[] { id, token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.AddressResponse>)requestBuilder.BuildRestResultFuncForMethod("GetAddressById", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.AddressesResponse> global::AppShopingCart.Core.Services.IAccountApi.DeleteAddress(String id, String token, String source, String client, global::AppShopingCart.Core.Services.Request.DefaultObjectRequest request)
            {
                var arguments = new object[] { id, token, source, client, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.AddressesResponse>)requestBuilder.BuildRestResultFuncForMethod("DeleteAddress", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.DefaultObjectRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.AddressesResponse> global::AppShopingCart.Core.Services.IAccountApi.SetDefaultAddress(String id, String token, String source, String client, global::AppShopingCart.Core.Services.Request.DefaultObjectRequest request)
            {
                var arguments = new object[] { id, token, source, client, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.AddressesResponse>)requestBuilder.BuildRestResultFuncForMethod("SetDefaultAddress", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.DefaultObjectRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.SignInResponse> global::AppShopingCart.Core.Services.IAccountApi.Auth(String token, String source, global::AppShopingCart.Core.Services.Request.SignInRequest request)
            {
                var arguments = new object[] { token, source, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.SignInResponse>)requestBuilder.BuildRestResultFuncForMethod("Auth", new Type[] { typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.SignInRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.BaseResponse> global::AppShopingCart.Core.Services.IAccountApi.LostPassword(String token, String source, global::AppShopingCart.Core.Services.Request.LostPasswordRequest lostPasswordRequest)
            {
                var arguments = new object[] { token, source, lostPasswordRequest };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("LostPassword", new Type[] { typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.LostPasswordRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.BaseResponse> global::AppShopingCart.Core.Services.IAccountApi.ConfirmPassword(String token, String source, String prekey, String confirmkey)
            {
                var arguments = new object[] { token, source, prekey, confirmkey };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("ConfirmPassword", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.BaseResponse> global::AppShopingCart.Core.Services.IAccountApi.Password(String token, String source, String client, global::AppShopingCart.Core.Services.Dto.PasswordDto clientDto)
            {
                var arguments = new object[] { token, source, client, clientDto };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("Password", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Dto.PasswordDto),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.ContactResponse> global::AppShopingCart.Core.Services.IAccountApi.Pickup(String token, String client, String source, global::AppShopingCart.Core.Services.Dto.ContactDto contactDto)
            {
                var arguments = new object[] { token, client, source, contactDto };
                return ((Task<global::AppShopingCart.Core.Services.Response.ContactResponse>)requestBuilder.BuildRestResultFuncForMethod("Pickup", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Dto.ContactDto),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.CreditCardsResponse> global::AppShopingCart.Core.Services.IAccountApi.GetMyCards(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.CreditCardsResponse>)requestBuilder.BuildRestResultFuncForMethod("GetMyCards", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.CreditCardResponse> global::AppShopingCart.Core.Services.IAccountApi.RegisterCreditCard(String token, String source, String client, global::AppShopingCart.Core.Services.Request.RegisterCreditCardRequest request)
            {
                var arguments = new object[] { token, source, client, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.CreditCardResponse>)requestBuilder.BuildRestResultFuncForMethod("RegisterCreditCard", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.RegisterCreditCardRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.CreditCardResponse> global::AppShopingCart.Core.Services.IAccountApi.GetCardById(String id, String token, String source, String client)
            {
                var arguments = new object[] { id, token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.CreditCardResponse>)requestBuilder.BuildRestResultFuncForMethod("GetCardById", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.BaseResponse> global::AppShopingCart.Core.Services.IAccountApi.UpdateCreditCard(String id, String token, String source, String client, global::AppShopingCart.Core.Services.Dto.CreditCardUpdateDTO dto)
            {
                var arguments = new object[] { id, token, source, client, dto };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("UpdateCreditCard", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Dto.CreditCardUpdateDTO),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.BaseResponse> global::AppShopingCart.Core.Services.IAccountApi.ConfirmCreditCard(String id, String token, String source, String client, global::AppShopingCart.Core.Services.Request.ConfirmCreditCardRequest request)
            {
                var arguments = new object[] { id, token, source, client, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("ConfirmCreditCard", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.ConfirmCreditCardRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.BaseResponse> global::AppShopingCart.Core.Services.IAccountApi.DeleteCard(String id, String token, String source, String client, global::AppShopingCart.Core.Services.Request.DefaultObjectRequest request)
            {
                var arguments = new object[] { id, token, source, client, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("DeleteCard", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.DefaultObjectRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.CreditCardsResponse> global::AppShopingCart.Core.Services.IAccountApi.SetDefaultCard(String id, String token, String source, String client, global::AppShopingCart.Core.Services.Request.DefaultObjectRequest request)
            {
                var arguments = new object[] { id, token, source, client, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.CreditCardsResponse>)requestBuilder.BuildRestResultFuncForMethod("SetDefaultCard", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.DefaultObjectRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.OrdersResponse> global::AppShopingCart.Core.Services.IAccountApi.GetOrderHistory(String token, String group, String source, String client, String page, String limit)
            {
                var arguments = new object[] { token, group, source, client, page, limit };
                return ((Task<global::AppShopingCart.Core.Services.Response.OrdersResponse>)requestBuilder.BuildRestResultFuncForMethod("GetOrderHistory", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.OrderResponse> global::AppShopingCart.Core.Services.IAccountApi.GetOrder(String token, String id, String source, String client)
            {
                var arguments = new object[] { token, id, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.OrderResponse>)requestBuilder.BuildRestResultFuncForMethod("GetOrder", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task global::AppShopingCart.Core.Services.IAccountApi.OrderModify(String token, String id, String source, String client, global::AppShopingCart.Core.Services.Request.OrderModifyRequest orderModifyRequest)
            {
                var arguments = new object[] { token, id, source, client, orderModifyRequest };
                return (Task)requestBuilder.BuildRestResultFuncForMethod("OrderModify", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.OrderModifyRequest),  })(Client, arguments);
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.OrderItemResponse> global::AppShopingCart.Core.Services.IAccountApi.ModifyItem(String id, String token, String source, String client, String tmpkey, global::AppShopingCart.Core.Services.Request.OrderItemRequest request)
            {
                var arguments = new object[] { id, token, source, client, tmpkey, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.OrderItemResponse>)requestBuilder.BuildRestResultFuncForMethod("ModifyItem", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.OrderItemRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.BaseResponse> global::AppShopingCart.Core.Services.IAccountApi.OrderCancel(String token, String id, String source, String client, global::AppShopingCart.Core.Services.Request.OrderCancelRequest request)
            {
                var arguments = new object[] { token, id, source, client, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("OrderCancel", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.OrderCancelRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.ProfileResponse> global::AppShopingCart.Core.Services.IAccountApi.GetProfile(String token, String type, String source, String client)
            {
                var arguments = new object[] { token, type, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.ProfileResponse>)requestBuilder.BuildRestResultFuncForMethod("GetProfile", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.ProfilePointsResponse> global::AppShopingCart.Core.Services.IAccountApi.GetProfilePoints(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.ProfilePointsResponse>)requestBuilder.BuildRestResultFuncForMethod("GetProfilePoints", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.BaseResponse> global::AppShopingCart.Core.Services.IAccountApi.UpdateProfile(String token, String source, String client, global::AppShopingCart.Core.Services.Dto.ClientDto clientDto)
            {
                var arguments = new object[] { token, source, client, clientDto };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("UpdateProfile", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Dto.ClientDto),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.BaseResponse> global::AppShopingCart.Core.Services.IAccountApi.UpdatePassword(String token, String source, String client, global::AppShopingCart.Core.Services.Dto.PasswordDto clientDto)
            {
                var arguments = new object[] { token, source, client, clientDto };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("UpdatePassword", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Dto.PasswordDto),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.DocumentValidateResponse> global::AppShopingCart.Core.Services.IAccountApi.CheckDocument(String token, String document)
            {
                var arguments = new object[] { token, document };
                return ((Task<global::AppShopingCart.Core.Services.Response.DocumentValidateResponse>)requestBuilder.BuildRestResultFuncForMethod("CheckDocument", new Type[] { typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.BaseResponse> global::AppShopingCart.Core.Services.IAccountApi.Register(String token, String source, global::AppShoppingCart.Models.RegisterRequest request)
            {
                var arguments = new object[] { token, source, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("Register", new Type[] { typeof(String), typeof(String), typeof(global::AppShoppingCart.Models.RegisterRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.MyProductsResponse> global::AppShopingCart.Core.Services.IAccountApi.GetMyProducts(String token, String client, String source)
            {
                var arguments = new object[] { token, client, source };
                return ((Task<global::AppShopingCart.Core.Services.Response.MyProductsResponse>)requestBuilder.BuildRestResultFuncForMethod("GetMyProducts", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.MyListsResponse> global::AppShopingCart.Core.Services.IAccountApi.GetMyShoppingLists(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.MyListsResponse>)requestBuilder.BuildRestResultFuncForMethod("GetMyShoppingLists", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.MyListItemsResponse> global::AppShopingCart.Core.Services.IAccountApi.GetMyShoppingListsItem(String token, String id, String source, String client)
            {
                var arguments = new object[] { token, id, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.MyListItemsResponse>)requestBuilder.BuildRestResultFuncForMethod("GetMyShoppingListsItem", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.BaseResponse> global::AppShopingCart.Core.Services.IAccountApi.CreateShoppingList(String token, String source, String client, global::AppShopingCart.Core.Services.Request.ListAddRequest ListRequest)
            {
                var arguments = new object[] { token, source, client, ListRequest };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("CreateShoppingList", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.ListAddRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.BaseResponse> global::AppShopingCart.Core.Services.IAccountApi.RemoveShoppingList(String token, String id, String source, String client)
            {
                var arguments = new object[] { token, id, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("RemoveShoppingList", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.StatesResponse> global::AppShopingCart.Core.Services.IAccountApi.GetStates(String token, String countryId, String search)
            {
                var arguments = new object[] { token, countryId, search };
                return ((Task<global::AppShopingCart.Core.Services.Response.StatesResponse>)requestBuilder.BuildRestResultFuncForMethod("GetStates", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.SectorResponse> global::AppShopingCart.Core.Services.IAccountApi.GetSectors(String token, String stateId, String searchparams)
            {
                var arguments = new object[] { token, stateId, searchparams };
                return ((Task<global::AppShopingCart.Core.Services.Response.SectorResponse>)requestBuilder.BuildRestResultFuncForMethod("GetSectors", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.LoyaltyResponse> global::AppShopingCart.Core.Services.IAccountApi.GetLoyalty(String token, String site_userkey, String site_username, String documentid, String loyaltyid)
            {
                var arguments = new object[] { token, site_userkey, site_username, documentid, loyaltyid };
                return ((Task<global::AppShopingCart.Core.Services.Response.LoyaltyResponse>)requestBuilder.BuildRestResultFuncForMethod("GetLoyalty", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.BaseResponse> global::AppShopingCart.Core.Services.IAccountApi.DeleteAccount(String token, String hashClient, global::AppShopingCart.Core.Services.Request.AccountCancelationRequest request)
            {
                var arguments = new object[] { token, hashClient, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("DeleteAccount", new Type[] { typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.AccountCancelationRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.BaseResponse> global::AppShopingCart.Core.Services.IAccountApi.ChangeMyFavorite(String token, String source, String client, global::AppShopingCart.Core.Services.Request.FavoriteRequest request)
            {
                var arguments = new object[] { token, source, client, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("ChangeMyFavorite", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.FavoriteRequest),  })(Client, arguments));
            }
            
        }
        

        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude=true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class AppShopingCartCoreServicesICartApi : global::AppShopingCart.Core.Services.ICartApi
        {
            
            public AppShopingCartCoreServicesICartApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            
            public HttpClient Client { get; }
            readonly IRequestBuilder requestBuilder;
            

            
            public Task<global::AppShopingCart.Core.Services.Response.KartResponse> GetKart(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.KartResponse>)requestBuilder.BuildRestResultFuncForMethod("GetKart", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.UpdateKartResponse> AddProduct(String token, String source, String client, global::AppShopingCart.Core.Services.Request.ProductAddRequest product)
            {
                var arguments = new object[] { token, source, client, product };
                return ((Task<global::AppShopingCart.Core.Services.Response.UpdateKartResponse>)requestBuilder.BuildRestResultFuncForMethod("AddProduct", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.ProductAddRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.KartResponse> Update(String token, String id, String source, String client, String format, global::AppShopingCart.Core.Services.Request.CartItemRequest cart)
            {
                var arguments = new object[] { token, id, source, client, format, cart };
                return ((Task<global::AppShopingCart.Core.Services.Response.KartResponse>)requestBuilder.BuildRestResultFuncForMethod("Update", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.CartItemRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.KartResponse> Remove(String token, String id, String source, String client, String format, global::AppShopingCart.Core.Services.Request.CartItemRequest cart)
            {
                var arguments = new object[] { token, id, source, client, format, cart };
                return ((Task<global::AppShopingCart.Core.Services.Response.KartResponse>)requestBuilder.BuildRestResultFuncForMethod("Remove", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.CartItemRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.CartBaseResponse> RemoveAll(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.CartBaseResponse>)requestBuilder.BuildRestResultFuncForMethod("RemoveAll", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.KartResponse> UpdateSetting(String token, String id, String source, String client, String format, global::AppShopingCart.Core.Services.Request.CartItemRequest cart)
            {
                var arguments = new object[] { token, id, source, client, format, cart };
                return ((Task<global::AppShopingCart.Core.Services.Response.KartResponse>)requestBuilder.BuildRestResultFuncForMethod("UpdateSetting", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.CartItemRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.BalanceResponse> GetBalance(String token, String client, String source)
            {
                var arguments = new object[] { token, client, source };
                return ((Task<global::AppShopingCart.Core.Services.Response.BalanceResponse>)requestBuilder.BuildRestResultFuncForMethod("GetBalance", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.CartBaseResponse> ApplyCoupon(String token, String source, String client, global::AppShopingCart.Core.Services.Request.CartCouponRequest coupon)
            {
                var arguments = new object[] { token, source, client, coupon };
                return ((Task<global::AppShopingCart.Core.Services.Response.CartBaseResponse>)requestBuilder.BuildRestResultFuncForMethod("ApplyCoupon", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.CartCouponRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.BaseResponse> AddCartHistory(String token, String source, String client, global::AppShopingCart.Core.Services.Request.CartHistoryRequest coupon)
            {
                var arguments = new object[] { token, source, client, coupon };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("AddCartHistory", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.CartHistoryRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.CheckoutResponse> Checkout(String token, String source, String client, System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { token, source, client, cancellationToken };
                return ((Task<global::AppShopingCart.Core.Services.Response.CheckoutResponse>)requestBuilder.BuildRestResultFuncForMethod("Checkout", new Type[] { typeof(String), typeof(String), typeof(String), typeof(System.Threading.CancellationToken),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.SubmitOrderResponse> SubmitCheckout(String token, String source, String client, String version, global::AppShopingCart.Core.Services.Request.CheckoutRequest cartRequest)
            {
                var arguments = new object[] { token, source, client, version, cartRequest };
                return ((Task<global::AppShopingCart.Core.Services.Response.SubmitOrderResponse>)requestBuilder.BuildRestResultFuncForMethod("SubmitCheckout", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.CheckoutRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.CartBaseResponse> ChangeShippingRate(String token, String source, String client, global::AppShopingCart.Core.Services.Request.ShippingRateRequest shippingRate)
            {
                var arguments = new object[] { token, source, client, shippingRate };
                return ((Task<global::AppShopingCart.Core.Services.Response.CartBaseResponse>)requestBuilder.BuildRestResultFuncForMethod("ChangeShippingRate", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.ShippingRateRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.ShippingRateResponse> GetShippingRates(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.ShippingRateResponse>)requestBuilder.BuildRestResultFuncForMethod("GetShippingRates", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.PaymentFormResponse> GetFormPayments(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.PaymentFormResponse>)requestBuilder.BuildRestResultFuncForMethod("GetFormPayments", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.FormPaymentResponse> GetFormPayment(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.FormPaymentResponse>)requestBuilder.BuildRestResultFuncForMethod("GetFormPayment", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.SubmitOrderResponse> CheckoutQuanemexCashOrder(String token, String source, String client, global::AppShopingCart.Core.Services.Request.CashOrderPaymentRequest request)
            {
                var arguments = new object[] { token, source, client, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.SubmitOrderResponse>)requestBuilder.BuildRestResultFuncForMethod("CheckoutQuanemexCashOrder", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.CashOrderPaymentRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.DateSlotResponse> GetDateSlots(String token, String source, String client, String shippingrateId, String locationId)
            {
                var arguments = new object[] { token, source, client, shippingrateId, locationId };
                return ((Task<global::AppShopingCart.Core.Services.Response.DateSlotResponse>)requestBuilder.BuildRestResultFuncForMethod("GetDateSlots", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.TimeSlotResponse> GetTimeSlots(String token, String id, String source, String client)
            {
                var arguments = new object[] { token, id, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.TimeSlotResponse>)requestBuilder.BuildRestResultFuncForMethod("GetTimeSlots", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.OrderConfirmationReponse> GetConfirmation(String token, String confirmation, String source, String client)
            {
                var arguments = new object[] { token, confirmation, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.OrderConfirmationReponse>)requestBuilder.BuildRestResultFuncForMethod("GetConfirmation", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.NotificationsResponse> GetNotifications(String token)
            {
                var arguments = new object[] { token };
                return ((Task<global::AppShopingCart.Core.Services.Response.NotificationsResponse>)requestBuilder.BuildRestResultFuncForMethod("GetNotifications", new Type[] { typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.KartResponse> AddOrder(String token, String id, String source, String client, global::AppShopingCart.Core.Services.Request.BuyOrderAgainRequest request)
            {
                var arguments = new object[] { token, id, source, client, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.KartResponse>)requestBuilder.BuildRestResultFuncForMethod("AddOrder", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.BuyOrderAgainRequest),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.KartResponse> AddListToShoppingCart(String token, String id, String source, String client)
            {
                var arguments = new object[] { token, id, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.KartResponse>)requestBuilder.BuildRestResultFuncForMethod("AddListToShoppingCart", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.OrdersResponseDto> OrderPayment(String token, String id, String source, String client)
            {
                var arguments = new object[] { token, id, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.OrdersResponseDto>)requestBuilder.BuildRestResultFuncForMethod("OrderPayment", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.BaseResponse> OrderPayment(String token, String id, String source, String client, global::AppShopingCart.Core.Services.Request.OrderPaymentRequest shippingRate)
            {
                var arguments = new object[] { token, id, source, client, shippingRate };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("OrderPayment", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.OrderPaymentRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.KartResponse> global::AppShopingCart.Core.Services.ICartApi.GetKart(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.KartResponse>)requestBuilder.BuildRestResultFuncForMethod("GetKart", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.UpdateKartResponse> global::AppShopingCart.Core.Services.ICartApi.AddProduct(String token, String source, String client, global::AppShopingCart.Core.Services.Request.ProductAddRequest product)
            {
                var arguments = new object[] { token, source, client, product };
                return ((Task<global::AppShopingCart.Core.Services.Response.UpdateKartResponse>)requestBuilder.BuildRestResultFuncForMethod("AddProduct", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.ProductAddRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.KartResponse> global::AppShopingCart.Core.Services.ICartApi.Update(String token, String id, String source, String client, String format, global::AppShopingCart.Core.Services.Request.CartItemRequest cart)
            {
                var arguments = new object[] { token, id, source, client, format, cart };
                return ((Task<global::AppShopingCart.Core.Services.Response.KartResponse>)requestBuilder.BuildRestResultFuncForMethod("Update", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.CartItemRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.KartResponse> global::AppShopingCart.Core.Services.ICartApi.Remove(String token, String id, String source, String client, String format, global::AppShopingCart.Core.Services.Request.CartItemRequest cart)
            {
                var arguments = new object[] { token, id, source, client, format, cart };
                return ((Task<global::AppShopingCart.Core.Services.Response.KartResponse>)requestBuilder.BuildRestResultFuncForMethod("Remove", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.CartItemRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.CartBaseResponse> global::AppShopingCart.Core.Services.ICartApi.RemoveAll(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.CartBaseResponse>)requestBuilder.BuildRestResultFuncForMethod("RemoveAll", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.KartResponse> global::AppShopingCart.Core.Services.ICartApi.UpdateSetting(String token, String id, String source, String client, String format, global::AppShopingCart.Core.Services.Request.CartItemRequest cart)
            {
                var arguments = new object[] { token, id, source, client, format, cart };
                return ((Task<global::AppShopingCart.Core.Services.Response.KartResponse>)requestBuilder.BuildRestResultFuncForMethod("UpdateSetting", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.CartItemRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.BalanceResponse> global::AppShopingCart.Core.Services.ICartApi.GetBalance(String token, String client, String source)
            {
                var arguments = new object[] { token, client, source };
                return ((Task<global::AppShopingCart.Core.Services.Response.BalanceResponse>)requestBuilder.BuildRestResultFuncForMethod("GetBalance", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.CartBaseResponse> global::AppShopingCart.Core.Services.ICartApi.ApplyCoupon(String token, String source, String client, global::AppShopingCart.Core.Services.Request.CartCouponRequest coupon)
            {
                var arguments = new object[] { token, source, client, coupon };
                return ((Task<global::AppShopingCart.Core.Services.Response.CartBaseResponse>)requestBuilder.BuildRestResultFuncForMethod("ApplyCoupon", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.CartCouponRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.BaseResponse> global::AppShopingCart.Core.Services.ICartApi.AddCartHistory(String token, String source, String client, global::AppShopingCart.Core.Services.Request.CartHistoryRequest coupon)
            {
                var arguments = new object[] { token, source, client, coupon };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("AddCartHistory", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.CartHistoryRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.CheckoutResponse> global::AppShopingCart.Core.Services.ICartApi.Checkout(String token, String source, String client, System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { token, source, client, cancellationToken };
                return ((Task<global::AppShopingCart.Core.Services.Response.CheckoutResponse>)requestBuilder.BuildRestResultFuncForMethod("Checkout", new Type[] { typeof(String), typeof(String), typeof(String), typeof(System.Threading.CancellationToken),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.SubmitOrderResponse> global::AppShopingCart.Core.Services.ICartApi.SubmitCheckout(String token, String source, String client, String version, global::AppShopingCart.Core.Services.Request.CheckoutRequest cartRequest)
            {
                var arguments = new object[] { token, source, client, version, cartRequest };
                return ((Task<global::AppShopingCart.Core.Services.Response.SubmitOrderResponse>)requestBuilder.BuildRestResultFuncForMethod("SubmitCheckout", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.CheckoutRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.CartBaseResponse> global::AppShopingCart.Core.Services.ICartApi.ChangeShippingRate(String token, String source, String client, global::AppShopingCart.Core.Services.Request.ShippingRateRequest shippingRate)
            {
                var arguments = new object[] { token, source, client, shippingRate };
                return ((Task<global::AppShopingCart.Core.Services.Response.CartBaseResponse>)requestBuilder.BuildRestResultFuncForMethod("ChangeShippingRate", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.ShippingRateRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.ShippingRateResponse> global::AppShopingCart.Core.Services.ICartApi.GetShippingRates(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.ShippingRateResponse>)requestBuilder.BuildRestResultFuncForMethod("GetShippingRates", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.PaymentFormResponse> global::AppShopingCart.Core.Services.ICartApi.GetFormPayments(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.PaymentFormResponse>)requestBuilder.BuildRestResultFuncForMethod("GetFormPayments", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.FormPaymentResponse> global::AppShopingCart.Core.Services.ICartApi.GetFormPayment(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.FormPaymentResponse>)requestBuilder.BuildRestResultFuncForMethod("GetFormPayment", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.SubmitOrderResponse> global::AppShopingCart.Core.Services.ICartApi.CheckoutQuanemexCashOrder(String token, String source, String client, global::AppShopingCart.Core.Services.Request.CashOrderPaymentRequest request)
            {
                var arguments = new object[] { token, source, client, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.SubmitOrderResponse>)requestBuilder.BuildRestResultFuncForMethod("CheckoutQuanemexCashOrder", new Type[] { typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.CashOrderPaymentRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.DateSlotResponse> global::AppShopingCart.Core.Services.ICartApi.GetDateSlots(String token, String source, String client, String shippingrateId, String locationId)
            {
                var arguments = new object[] { token, source, client, shippingrateId, locationId };
                return ((Task<global::AppShopingCart.Core.Services.Response.DateSlotResponse>)requestBuilder.BuildRestResultFuncForMethod("GetDateSlots", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.TimeSlotResponse> global::AppShopingCart.Core.Services.ICartApi.GetTimeSlots(String token, String id, String source, String client)
            {
                var arguments = new object[] { token, id, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.TimeSlotResponse>)requestBuilder.BuildRestResultFuncForMethod("GetTimeSlots", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.OrderConfirmationReponse> global::AppShopingCart.Core.Services.ICartApi.GetConfirmation(String token, String confirmation, String source, String client)
            {
                var arguments = new object[] { token, confirmation, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.OrderConfirmationReponse>)requestBuilder.BuildRestResultFuncForMethod("GetConfirmation", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.NotificationsResponse> global::AppShopingCart.Core.Services.ICartApi.GetNotifications(String token)
            {
                var arguments = new object[] { token };
                return ((Task<global::AppShopingCart.Core.Services.Response.NotificationsResponse>)requestBuilder.BuildRestResultFuncForMethod("GetNotifications", new Type[] { typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.KartResponse> global::AppShopingCart.Core.Services.ICartApi.AddOrder(String token, String id, String source, String client, global::AppShopingCart.Core.Services.Request.BuyOrderAgainRequest request)
            {
                var arguments = new object[] { token, id, source, client, request };
                return ((Task<global::AppShopingCart.Core.Services.Response.KartResponse>)requestBuilder.BuildRestResultFuncForMethod("AddOrder", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.BuyOrderAgainRequest),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.KartResponse> global::AppShopingCart.Core.Services.ICartApi.AddListToShoppingCart(String token, String id, String source, String client)
            {
                var arguments = new object[] { token, id, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.KartResponse>)requestBuilder.BuildRestResultFuncForMethod("AddListToShoppingCart", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.OrdersResponseDto> global::AppShopingCart.Core.Services.ICartApi.OrderPayment(String token, String id, String source, String client)
            {
                var arguments = new object[] { token, id, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.OrdersResponseDto>)requestBuilder.BuildRestResultFuncForMethod("OrderPayment", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.BaseResponse> global::AppShopingCart.Core.Services.ICartApi.OrderPayment(String token, String id, String source, String client, global::AppShopingCart.Core.Services.Request.OrderPaymentRequest shippingRate)
            {
                var arguments = new object[] { token, id, source, client, shippingRate };
                return ((Task<global::AppShopingCart.Core.Services.Response.BaseResponse>)requestBuilder.BuildRestResultFuncForMethod("OrderPayment", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(global::AppShopingCart.Core.Services.Request.OrderPaymentRequest),  })(Client, arguments));
            }
            
        }
        

        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude=true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class AppShopingCartCoreServicesIProductApi : global::AppShopingCart.Core.Services.IProductApi
        {
            
            public AppShopingCartCoreServicesIProductApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            
            public HttpClient Client { get; }
            readonly IRequestBuilder requestBuilder;
            

            
            public Task<global::AppShopingCart.Core.Services.Response.CategoryResponse> GetCategories(String token, String categoryId, String source, String client, String page)
            {
                var arguments = new object[] { token, categoryId, source, client, page };
                return ((Task<global::AppShopingCart.Core.Services.Response.CategoryResponse>)requestBuilder.BuildRestResultFuncForMethod("GetCategories", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.ProductsByCategoryReponse> GetProductsForCategory(String token, String id, String client, String source, String xsource, String xpage, String xlimit)
            {
                var arguments = new object[] { token, id, client, source, xsource, xpage, xlimit };
                return ((Task<global::AppShopingCart.Core.Services.Response.ProductsByCategoryReponse>)requestBuilder.BuildRestResultFuncForMethod("GetProductsForCategory", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.ProductSpecialsReponse> GetProductsSpecials(String token, String source, String client, String xsource, String page, String category)
            {
                var arguments = new object[] { token, source, client, xsource, page, category };
                return ((Task<global::AppShopingCart.Core.Services.Response.ProductSpecialsReponse>)requestBuilder.BuildRestResultFuncForMethod("GetProductsSpecials", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.SearchProductsResponse> SearchProducts(String token, String search, String source, String client, String page, String sortedBy, String limit)
            {
                var arguments = new object[] { token, search, source, client, page, sortedBy, limit };
                return ((Task<global::AppShopingCart.Core.Services.Response.SearchProductsResponse>)requestBuilder.BuildRestResultFuncForMethod("SearchProducts", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.ProductPredictionResponse> SearchProductsPredction(String token, String search, String format, String limit)
            {
                var arguments = new object[] { token, search, format, limit };
                return ((Task<global::AppShopingCart.Core.Services.Response.ProductPredictionResponse>)requestBuilder.BuildRestResultFuncForMethod("SearchProductsPredction", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.ProductReponse> GetProductDetails(String token, String id, String source, String client)
            {
                var arguments = new object[] { token, id, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.ProductReponse>)requestBuilder.BuildRestResultFuncForMethod("GetProductDetails", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.CategoryResponse> global::AppShopingCart.Core.Services.IProductApi.GetCategories(String token, String categoryId, String source, String client, String page)
            {
                var arguments = new object[] { token, categoryId, source, client, page };
                return ((Task<global::AppShopingCart.Core.Services.Response.CategoryResponse>)requestBuilder.BuildRestResultFuncForMethod("GetCategories", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.ProductsByCategoryReponse> global::AppShopingCart.Core.Services.IProductApi.GetProductsForCategory(String token, String id, String client, String source, String xsource, String xpage, String xlimit)
            {
                var arguments = new object[] { token, id, client, source, xsource, xpage, xlimit };
                return ((Task<global::AppShopingCart.Core.Services.Response.ProductsByCategoryReponse>)requestBuilder.BuildRestResultFuncForMethod("GetProductsForCategory", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.ProductSpecialsReponse> global::AppShopingCart.Core.Services.IProductApi.GetProductsSpecials(String token, String source, String client, String xsource, String page, String category)
            {
                var arguments = new object[] { token, source, client, xsource, page, category };
                return ((Task<global::AppShopingCart.Core.Services.Response.ProductSpecialsReponse>)requestBuilder.BuildRestResultFuncForMethod("GetProductsSpecials", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.SearchProductsResponse> global::AppShopingCart.Core.Services.IProductApi.SearchProducts(String token, String search, String source, String client, String page, String sortedBy, String limit)
            {
                var arguments = new object[] { token, search, source, client, page, sortedBy, limit };
                return ((Task<global::AppShopingCart.Core.Services.Response.SearchProductsResponse>)requestBuilder.BuildRestResultFuncForMethod("SearchProducts", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.ProductPredictionResponse> global::AppShopingCart.Core.Services.IProductApi.SearchProductsPredction(String token, String search, String format, String limit)
            {
                var arguments = new object[] { token, search, format, limit };
                return ((Task<global::AppShopingCart.Core.Services.Response.ProductPredictionResponse>)requestBuilder.BuildRestResultFuncForMethod("SearchProductsPredction", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.ProductReponse> global::AppShopingCart.Core.Services.IProductApi.GetProductDetails(String token, String id, String source, String client)
            {
                var arguments = new object[] { token, id, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.ProductReponse>)requestBuilder.BuildRestResultFuncForMethod("GetProductDetails", new Type[] { typeof(String), typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            
        }
        

        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude=true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class AppShopingCartCoreServicesISettingAPI : global::AppShopingCart.Core.Services.ISettingAPI
        {
            
            public AppShopingCartCoreServicesISettingAPI(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            
            public HttpClient Client { get; }
            readonly IRequestBuilder requestBuilder;
            

            
            public Task<global::AppShopingCart.Core.Services.Response.HomeResponse> GetHome(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.HomeResponse>)requestBuilder.BuildRestResultFuncForMethod("GetHome", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.HomeResponse> global::AppShopingCart.Core.Services.ISettingAPI.GetHome(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.HomeResponse>)requestBuilder.BuildRestResultFuncForMethod("GetHome", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            
        }
        

        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude=true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class AppShopingCartCoreApiIStoreApi : global::AppShopingCart.Core.Api.IStoreApi
        {
            
            public AppShopingCartCoreApiIStoreApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            
            public HttpClient Client { get; }
            readonly IRequestBuilder requestBuilder;
            

            
            public Task<global::AppShopingCart.Core.Services.Response.ShippingRateResponse> GetStoresPickup(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.ShippingRateResponse>)requestBuilder.BuildRestResultFuncForMethod("GetStoresPickup", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            public Task<global::AppShopingCart.Core.Services.Response.StoresResponse> GetStores(String token)
            {
                var arguments = new object[] { token };
                return ((Task<global::AppShopingCart.Core.Services.Response.StoresResponse>)requestBuilder.BuildRestResultFuncForMethod("GetStores", new Type[] { typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.ShippingRateResponse> global::AppShopingCart.Core.Api.IStoreApi.GetStoresPickup(String token, String source, String client)
            {
                var arguments = new object[] { token, source, client };
                return ((Task<global::AppShopingCart.Core.Services.Response.ShippingRateResponse>)requestBuilder.BuildRestResultFuncForMethod("GetStoresPickup", new Type[] { typeof(String), typeof(String), typeof(String),  })(Client, arguments));
            }
            

            
            Task<global::AppShopingCart.Core.Services.Response.StoresResponse> global::AppShopingCart.Core.Api.IStoreApi.GetStores(String token)
            {
                var arguments = new object[] { token };
                return ((Task<global::AppShopingCart.Core.Services.Response.StoresResponse>)requestBuilder.BuildRestResultFuncForMethod("GetStores", new Type[] { typeof(String),  })(Client, arguments));
            }
            
        }
        
    }
}
#pragma warning restore
