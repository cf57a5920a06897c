/*
 * Runs the shopping cart operations (adding, updating and removing items, reading the cart and
 * balance, checkout and order payment) as calls to a remote API through a Refit-generated ICartApi
 * proxy built over the base class's HttpClient. Nearly every method follows one sequence:
 * ValidateInternet, an API call carrying Token, GetSource and GetHash plus any identifiers,
 * usually passed through Encoded, then ValidateResponse, and finally either the raw response or a
 * mapped model such as Cart, Item or Balance. The only mutable state is _imageUrl, which
 * GetCartAsync records and RemoveItemFromCart reuses to build item image paths, so that removal
 * depends on a cart read having run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Core.Services.Request;
using AppShopingCart.Core.Services.Response;
using Refit;
using Xamarin.Essentials;

namespace AppShopingCart.Core.Services
{
    /// <summary>
    /// Gets _client, Token, GetSource, GetHash and ValidateInternet from BaseApiService.
    /// </summary>
    public sealed class CartService : BaseApiService, ICartService
    {
        private readonly ICartApi _cartApi;
        /// <summary>
        /// Base image URL from the most recent GetCartAsync. It stays null until that call
        /// succeeds. RemoveItemFromCart maps items against whatever value it holds at the time.
        /// </summary>
        private string _imageUrl;
        /// <summary>
        /// Sent through Encoded as an extra argument of SubmitCheckout in SubmitOrder.
        /// </summary>
        private const string version = "V2";

        public CartService(
            IEnvironmentService environmentService,
            IDeviceService deviceService,
            ISessionService sessionService)
            : base(deviceService, sessionService,null)
        {
            // The base address is set on the shared client before the Refit proxy is built over
            // it, so the proxy's relative routes resolve against the environment's server URL.
            _client.BaseAddress = new Uri(environmentService.GetServerUrl());
            // Responses are parsed with Newtonsoft.Json rather than Refit's default serializer, so
            // the DTOs' Newtonsoft attributes apply.
            _cartApi = RestService.For<ICartApi>(_client, new RefitSettings
            {
                ContentSerializer = new NewtonsoftJsonContentSerializer()
            });
        }

        /// <summary>
        /// Puts a previous order back into the cart. The id goes to AddOrder twice: raw as an
        /// argument and through Encoded in the request body. Only the resulting Amount is returned.
        /// </summary>
        public async Task<decimal> AddOrderToCart(string OrderId, CancellationToken ct)
        {
            ValidateInternet();

            var response = await _cartApi.AddOrder(Token, OrderId, GetSource(), GetHash(), 
                new BuyOrderAgainRequest
                {
                    OrderId = OrderId.Encoded()
                });

            response.ValidateResponse();

            return response.Amount;
        }

        public async Task<ItemUpdated> AddItemToCart(string productId, decimal quantity, CancellationToken ct)
        {
            ValidateInternet();

            // The quantity is sent as given; only the product id goes through Encoded.
            var request = new ProductAddRequest(productId.Encoded(), quantity);
            var response = await _cartApi.AddProduct(Token, GetSource(), GetHash(), request);

            response.ValidateResponse();

            // Missing response sections fall back to defaults: Amount and InCart become 0, CartId
            // null. Display is false unless Distribution.Notify is present and ToBool yields true.
            return new ItemUpdated
            {
                Item = new Item
                {
                    Amount = response.CartBalance?.Amount ?? 0,
                    InCart = response.Item?.InCart ?? 0,
                    CartId = response.Item?.CartId,
                },
                Notification = new Notification
                {
                    Id = response.Distribution?.Id,
                    Message = response.Distribution?.Message,
                    Display = response.Distribution?.Notify?.ToBool() ?? false
                }
            };
        }

        public async Task<Item> RemoveItemFromCartSimple(string cartId, CancellationToken ct)
        {
            ValidateInternet();

            var id = cartId.Encoded();
            // Mode "S" is used here, and the reply is read only for item-level fields (amount,
            // count, cart id), not a list of cart items.
            var response = await _cartApi.Remove(Token, id, GetSource(), GetHash(), "S", new CartItemRequest(id));

            response.ValidateResponse();

            return new Item
            {
                Amount = response.Amount,
                InCart = response.InCart,
                CartId = response.CartId
            };
        }

        public async Task<Cart> RemoveItemFromCart(string cartId, CancellationToken ct)
        {
            ValidateInternet();

            var id = cartId.Encoded();
            // Mode "F" returns the full item list. Images are resolved against the cached
            // _imageUrl rather than a URL from this response, unlike UpdateItemToCart.
            var response = await _cartApi.Remove(Token, id, GetSource(), GetHash(), "F", new CartItemRequest(id));

            response.ValidateResponse();

            // Each balance field falls back to 0 when CartBalance is absent, so a reply without a
            // balance yields a cart of zero totals.
            return new Cart(response.CartItems.ToCartItems(_imageUrl))
            {
                CurrentAmount = response.CartBalance?.Amount ?? 0,
                Tax = response.CartBalance?.TaxAmount ?? 0,
                Shipping = response.CartBalance?.ShippingCost ?? 0,
                OrderAmount = response.CartBalance?.OrderAmount ?? 0,
                Discount = response.CartBalance?.OrderDiscount ?? 0,
                MinimumOrder = response.CartBalance?.MinimumOrder ?? 0,
                Notifications = response.Notifications

            };
        }

        public async Task RemoveAllToCart(CancellationToken ct)
        {
            ValidateInternet();

            // Only the response status is checked; nothing from the reply is returned.
            var response = await _cartApi.RemoveAll(Token, GetSource(), GetHash());

            response.ValidateResponse();
        }

        public async Task<Cart> UpdateItemToCart(string cartId, decimal quantity, CancellationToken ct)
        {
            ValidateInternet();

            var id = cartId.Encoded();
            // Same "F" mode as RemoveItemFromCart, but item images are built from the BaseImageUrl
            // carried in this response.
            var response = await _cartApi.Update(Token, id, GetSource(), GetHash(), "F",
                new CartItemRequest(id, quantity));

            response.ValidateResponse();
            return new Cart(response.CartItems.ToCartItems(response.BaseImageUrl))
            {
                CurrentAmount = response.CartBalance?.Amount ?? 0,
                Tax = response.CartBalance?.TaxAmount ?? 0,
                Shipping = response.CartBalance?.ShippingCost ?? 0,
                OrderAmount = response.CartBalance?.OrderAmount ?? 0,
                Discount = response.CartBalance?.OrderDiscount ?? 0,
                MinimumOrder = response.CartBalance?.MinimumOrder ?? 0,
                Notifications = response.Notifications

            };
        }


        public async Task<BaseResponse> UpdateItemSetting(string cartId, bool notReplace, string notes, CancellationToken ct)
        {
            ValidateInternet();

            var id = cartId.Encoded();
            // Quantity is sent as 0 because this request only changes the replacement flag and
            // notes for the line.
            var response = await _cartApi.UpdateSetting(Token, id, GetSource(), GetHash(), "F",
                new CartItemRequest(id, 0, notReplace, notes));

            response.ValidateResponse();
            return response;
        }

        public async Task<Cart> RowUpdateItemToCart(string cartId, decimal quantity, CancellationToken ct)
        {
            ValidateInternet();

            var id = cartId.Encoded();
            // Mode "SC" is read only for balance totals and notifications. The Cart is built with
            // the parameterless constructor, so it carries no items.
            var response = await _cartApi.Update(Token, id, GetSource(), GetHash(), "SC",
                new CartItemRequest(id, quantity));

            response.ValidateResponse();

            return new Cart
            {
                CurrentAmount = response.CartBalance?.Amount ?? 0,
                Tax = response.CartBalance?.TaxAmount ?? 0,
                Shipping = response.CartBalance?.ShippingCost ?? 0,
                OrderAmount = response.CartBalance?.OrderAmount ?? 0,
                Discount = response.CartBalance?.OrderDiscount ?? 0,
                MinimumOrder = response.CartBalance?.MinimumOrder ?? 0,
                Notifications = response.Notifications

            };
        }

        public async Task<ItemUpdated> UpdateItemToCartSimple(string cartId, decimal quantity, CancellationToken ct)
        {
            ValidateInternet();

            var id = cartId.Encoded();
            // Like AddItemToCart's mapping, except that Notification is left unset on the result.
            var response = await _cartApi.Update(Token, id, GetSource(), GetHash(), "S", new CartItemRequest(id, quantity));

            response.ValidateResponse();

            return new ItemUpdated
            {
                Item = new Item
                {
                    Amount = response.CartBalance?.Amount ?? 0,
                    InCart = response.Item?.InCart ?? 0,
                    CartId = response.Item?.CartId,
                }
            };
        }

        public async Task<Cart> GetCartAsync(CancellationToken ct)
        {
            ValidateInternet();

            var response = await _cartApi.GetKart(Token, GetSource(), GetHash());

            response.ValidateResponse();

            // Cached before mapping so later RemoveItemFromCart calls can resolve item images.
            _imageUrl = response.BaseImageUrl;
            return new Cart(response.CartItems.ToCartItems(response.BaseImageUrl))
            {
                CurrentAmount = response.CartBalance?.Amount ?? 0,
                Tax = response.CartBalance?.TaxAmount ?? 0,
                Shipping = response.CartBalance?.ShippingCost ?? 0,
                OrderAmount = response.CartBalance?.OrderAmount ?? 0,
                Discount = response.CartBalance?.OrderDiscount ?? 0,
                MinimumOrder = response.CartBalance?.MinimumOrder ?? 0,
                Notifications = response.Notifications

            };
        }

        public async Task<Balance> GetBalanceAsync(CancellationToken ct)
        {
            // Passes false to both ValidateInternet and GetHash, and true to ValidateResponse,
            // unlike the other methods in this class.
            ValidateInternet(false);

            var response = await _cartApi.GetBalance(Token, GetHash(false), GetSource());
            response.ValidateResponse(true);
            // OrderAmount includes shipping. For example, OrderAmount 100 and ShippingCost 15 give
            // 115. A missing Balance or OrderAmount gives 0. HasCheckin is true exactly when a
            // Checkin object is present, and its code fields are copied from it.
            return new Balance
            {
                OrderAmount = response.Balance?.OrderAmount is null 
                    ? 0 
                    : response.Balance.OrderAmount + response.Balance.ShippingCost,
                ShippingRate = response.Balance?.ShippingRate,
                ShippingRateTag = response.Balance?.ShippingRateTag,
                Notifications = response.Balance?.Notifications ?? 0,
                HasCheckin = response.Balance?.Checkin != null,
                Order_code = response.Balance?.Checkin?.Order_code,
                Whatsapp_call = response.Balance?.Checkin?.Whatsapp_call,
            };
        }

        public async Task<CartCheckout> GetCartPreview(CancellationToken ct)
        {
            ValidateInternet();

            // The Checkout call is cancelled by this source, which fires after 40,000 ms (40
            // seconds), independently of the caller's token.
            var timeout = new CancellationTokenSource(40000);
            var response = await _cartApi.Checkout(Token, GetSource(), GetHash(), timeout.Token);
            response.ValidateResponse();

            return response.ToCartPreview();
        }

        public async Task<SubmitOrderResponse> SubmitOrder(CancellationToken ct, Checkout checkout)
        {
            ValidateInternet();

            // Each checkout order becomes a DTO in list order. Position 0, 1 and 2 feed OrderD1,
            // OrderD2 and OrderD4 below.
            var orders = checkout.Orders.Safe().Select(x =>
            {
                return x.toDto();
            }).ToArray();

            // At least one order is required, because orders[0] throws on an empty array. OrderD2
            // is filled from the second order only when there are two or more, and OrderD4 from
            // the third only when there are three or more; otherwise each is an empty
            // CheckoutOrdersDtod2. With two orders, for example, OrderD4 is sent empty. PointD2 on
            // each is read from the source checkout.Orders: PointD2 for the second, PointD4 for
            // the third. A null confirm amount after Encoded is sent as an empty string.
            var checkoutRequest = new CheckoutRequest
            {
                Payment = new Payment
                {
                    Point = checkout.Point,
                    CreditCard = new CheckoutCreditCard
                    {
                        cc_cvv = checkout.Payment.CreditCartCVV.Encoded(),
                        cc_confirm_amount = checkout.Payment.CreditCartConfirmAmount.Encoded() ?? "",
                        cc_keyid = checkout.Payment.CreditCartId,
                    }
                },
                OrderD1 = orders[0],
                OrderD2 = orders.Count() <= 1 ? new CheckoutOrdersDtod2() : new CheckoutOrdersDtod2
                {
                    AddressId = orders[1].AddressId,
                    Item = orders[1].Item,
                    ShippingRateId = orders[1].ShippingRateId,
                    Notes = orders[1].Notes,
                    PointD2 = checkout.Orders[1].PointD2
                },
                OrderD4 = orders.Count() <= 2 ? new CheckoutOrdersDtod2() : new CheckoutOrdersDtod2
                {
                    AddressId = orders[2].AddressId,
                    Item = orders[2].Item,
                    ShippingRateId = orders[2].ShippingRateId,
                    Notes = orders[2].Notes,
                    PointD2 = checkout.Orders[2].PointD4
                },
            };

            // The version string goes through Encoded like the other identifiers before being
            // passed to SubmitCheckout.
            var versionEncoded = version.Encoded();
            var response = await _cartApi.SubmitCheckout(Token,GetSource(),GetHash(),  versionEncoded, checkoutRequest);
            response.ValidateResponse();

            return response;
        }

        public async Task<KartResponse> AddListToCart(CancellationToken ct, string listId)
        {
            ValidateInternet();
            
            // The null-conditional means a null listId reaches the API as null instead of
            // throwing.
            var response = await _cartApi.AddListToShoppingCart(Token, listId?.Encoded(), GetSource(), GetHash());
            response.ValidateResponse();

            return response;
        }

        public async Task<BaseResponse> ApplyCoupon(CancellationToken ct, string coupon)
        {
            ValidateInternet();

            // The coupon text goes through Encoded inside the request body.
            var response = await _cartApi.ApplyCoupon(Token, GetSource(), GetHash(), new CartCouponRequest 
            {
                Coupon = coupon.Encoded()
            });
            response.ValidateResponse();

            return response;
        }

        public async Task<IEnumerable<Notifications>> GetNotifications(CancellationToken ct)
        {
            ValidateInternet();

            // Only the token is sent here, without GetSource or GetHash.
            var response = await _cartApi.GetNotifications(Token);
            response.ValidateResponse();

            // Each raw entry is wrapped in a Notifications model, and the sequence is materialized
            // into a list before returning.
            return response.Notifications.Safe().Select(n =>
            {
                return new Notifications(n);
            }).ToList();
        }

        public async Task<IEnumerable<TimeSlot>> GetTimeSlots(String shippingrateId, String dateSlotId, String locationId, CancellationToken ct)
        {
            ValidateInternet();
            // Of the three identifiers, only dateSlotId goes into the request, through Encoded.
            var response = await _cartApi.GetTimeSlots(Token, dateSlotId.Encoded(), GetSource(), GetHash());

            response.ValidateResponse();

            return response.TimeSlot.Safe().Select(n =>
            {
                return new TimeSlot(n);
            }).ToList();
        }

        public async Task<PickupSchedule> GetDateSlots(String shippingrateId, string locationId, CancellationToken ct)
        {
            ValidateInternet();

            // Both identifiers go through Encoded. The whole response is then handed to
            // PickupSchedule to build.
            var response = await _cartApi.GetDateSlots(Token, GetSource(), GetHash(),
                  shippingrateId.Encoded(), locationId.Encoded());

            response.ValidateResponse();

            return new PickupSchedule(response);

        }

        public async Task<CartFormPayments> GetFormPayments(CancellationToken ct)
        {
            ValidateInternet();

            var response = await _cartApi.GetFormPayments(Token, GetSource(), GetHash());

            response.ValidateResponse();

            // Only the credit card and address sections of the reply are used to build the payment
            // form.
            return new CartFormPayments(response.CreditCard, response.Address);
        }

        public async Task<CartShippingRate> GetShippingRates(CancellationToken ct)
        {
            ValidateInternet();

            var response = await _cartApi.GetShippingRates(Token, GetSource(), GetHash());

            response.ValidateResponse();

            // Pickup, address, location and rate sections are passed together so CartShippingRate
            // can build the shipping choices.
            return new CartShippingRate(response.Pickup, response.Address, response.Locations, response.ShippingRates);
        }

        public async Task<BaseResponse> ChangeShippingRate(string LocationId, string PickupId, string AddressId, string shippingRateType, CancellationToken ct)
        {
            ValidateInternet();

            // Unlike most identifiers in this class, these ids are placed in the request as given,
            // without Encoded.
            var request = new ShippingRateRequest
            {
                LocationId = LocationId,
                PickupId = PickupId,
                AddressId = AddressId,
                ShippingType = shippingRateType

            };

            var response = await _cartApi.ChangeShippingRate(Token, GetSource(), GetHash(), request);

            response.ValidateResponse();

            return response;
        }

        public async Task<OrderConfirmationReponse> GetOrderConfirmation(string transactionCode, CancellationToken ct)
        {
            ValidateInternet();

            var transactionCodeEncoded = transactionCode.Encoded();
            var response = await _cartApi.GetConfirmation(Token, transactionCodeEncoded, GetSource(), GetHash());

            response.ValidateResponse();

            return response;
        }

        public async Task<OrdersResponseDto> GetOrderPending(string orderKey, CancellationToken ct)
        {
            ValidateInternet();
            // This OrderPayment overload has no body and fetches the pending order.
            // PostOrderPending below uses the overload with a request body to pay it.
            var response = await _cartApi.OrderPayment(Token, orderKey, GetSource(), GetHash());

            response.ValidateResponse();

            return response;
        }

        public async Task<BaseResponse> PostOrderPending(string orderKey, string creditCardId, string creditCardCCV, string locationSlotId, CancellationToken ct)
        {
            ValidateInternet();

            var creditCartCVVEncoded = creditCardCCV.Encoded();
            // Only the CVV goes through Encoded; the card id and location slot id are sent
            // unchanged, and Confirm is always an empty string.
            var request = new OrderPaymentRequest()
            {
                PaymentInformation = new PaymentInfo()
                {
                    Confirm = string.Empty,
                    CVV = creditCartCVVEncoded,
                    Id = creditCardId
                },
                LocationSlotId = locationSlotId,
            };

            var response = await _cartApi.OrderPayment(Token, orderKey, GetSource(), GetHash(), request);
            response.ValidateResponse();

            return response;
        }
        public async Task<SubmitOrderResponse> CompleteQuanemexCashOrder(CashOrderPaymentRequest cashOrderRequest, CancellationToken ct)
        {
            ValidateInternet();
            // The caller builds the whole cash payment request; it is forwarded unchanged.
            var response = await _cartApi.CheckoutQuanemexCashOrder(Token, GetSource(), GetHash(),cashOrderRequest);
            response.ValidateResponse();

            return response;
        }

        public async Task<CashCartFormPayment> GetCashCartFormPayment(CancellationToken ct)
        {
            ValidateInternet();
            // Only PaymentInformation from the reply is used to build the cash payment form.
            var response = await _cartApi.GetFormPayment(Token, GetSource(),GetHash());
            response.ValidateResponse();
            return new CashCartFormPayment(response.PaymentInformation);
        }

        public async Task<BaseResponse> AddCartHistory(string productid, string search)
        {
            ValidateInternet();

            // Both values go through Encoded, and Format is set to "encode" with them in the same
            // request. This method takes no cancellation token.
            var request = new CartHistoryRequest()
            {
                Format = "encode",
                ProductId = productid.Encoded(),
                Search = search.Encoded()

            };
            var result = await _cartApi.AddCartHistory(Token,GetSource(), GetHash(), request);
            result.ValidateResponse();

            return result;
        }

    }

}
