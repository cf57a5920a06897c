/*
 * Declares the HTTP contract for cart, checkout, payment and order calls as a Refit interface, and
 * Refit generates the client that sends each request. Every route ends with {token}, which is
 * filled from the token parameter. Most calls also send source and client request headers, taken
 * from parameters marked [Header]. Parameters marked [Body] are serialized into the JSON request
 * body, and each response's JSON is deserialized into the method's return type. The interface
 * holds no state, so callers supply the token and header values on every call.
 */
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Services.Request;
using AppShopingCart.Core.Services.Response;
using Refit;

namespace AppShopingCart.Core.Services
{
    /// <summary>
    /// An interface-level header, so Refit adds it to every method's request instead of each method
    /// declaring it.
    /// </summary>
    [Headers("Content-Type:application/json")]
    public interface ICartApi
    {
        /// <summary>
        /// The {token} placeholder is bound by parameter name, while source and client travel as
        /// headers, not in the URL.
        /// </summary>
        [Get("/cart/{token}")]
        Task<KartResponse> GetKart(string token, [Header("source")] string source, [Header("client")] string client);

        [Post("/cart/add/{token}")]
        Task<UpdateKartResponse> AddProduct(string token, [Header("source")] string source, [Header("client")] string client, [Body] ProductAddRequest product);

        /// <summary>
        /// id fills the {id} segment. Update, Remove and UpdateSetting share the same parameters
        /// and CartItemRequest body and differ only in the route segment after the id.
        /// </summary>
        [Post("/cart/{id}/update/{token}")]
        Task<KartResponse> Update(string token, string id, [Header("source")] string source, [Header("client")] string client, [Header("format")] string format, [Body] CartItemRequest cart);
   
        [Post("/cart/{id}/remove/{token}")]
        Task<KartResponse> Remove(string token, string id, [Header("source")] string source, [Header("client")] string client, [Header("format")] string format, [Body] CartItemRequest cart);

        /// <summary>
        /// Clears the cart with no item id or body and returns only the base response shape, not
        /// the full cart.
        /// </summary>
        [Post("/cart/remove-all/{token}")]
        Task<CartBaseResponse> RemoveAll(string token, [Header("source")] string source, [Header("client")] string client);

        [Post("/cart/{id}/preference/{token}")]
        Task<KartResponse> UpdateSetting(string token, string id, [Header("source")] string source, [Header("client")] string client, [Header("format")] string format, [Body] CartItemRequest cart);

        /// <summary>
        /// Headers are matched by name, so listing client before source here changes nothing in the
        /// request.
        /// </summary>
        [Get("/cart/balance/{token}")]
        Task<BalanceResponse> GetBalance(string token, [Header("client")] string client, [Header("source")] string source);

        [Post("/cart/add-coupon/{token}")]
        Task<CartBaseResponse> ApplyCoupon(string token, [Header("source")] string source, [Header("client")] string client,[Body] CartCouponRequest coupon);
        
        [Post("/cart/add-history-search/{token}")]
        Task<BaseResponse> AddCartHistory(string token, [Header("source")] string source, [Header("client")] string client, [Body] CartHistoryRequest request);

        /// <summary>
        /// This is the only method here that takes a CancellationToken, which Refit uses to cancel
        /// the HTTP request.
        /// </summary>
        [Get("/checkout/{token}")]
        Task<CheckoutResponse> Checkout(string token, [Header("source")] string source, [Header("client")] string client, CancellationToken cancellationToken);


        /// <summary>
        /// Sends a version header that no other call here sends.
        /// </summary>
        [Post("/checkout/{token}")]
        Task<SubmitOrderResponse> SubmitCheckout(string token, [Header("source")] string source, [Header("client")] string client, [Header("version")] string version, [Body] CheckoutRequest cartRequest);


        [Post("/checkout/shipping-rate/{token}")]
        Task<CartBaseResponse> ChangeShippingRate(string token, [Header("source")] string source, [Header("client")] string client, [Body] ShippingRateRequest shippingRate);


        [Get("/checkout/shipping-rate/{token}")]
        Task<ShippingRateResponse> GetShippingRates(string token, [Header("source")] string source, [Header("client")] string client);

        /// <summary>
        /// This method and GetFormPayment send the same GET to the same route and differ only in
        /// the type the response JSON is mapped to.
        /// </summary>
        [Get("/checkout/cash-point/{token}")]
        Task<PaymentFormResponse> GetFormPayments(string token, [Header("source")] string source, [Header("client")] string client);

        [Get("/checkout/cash-point/{token}")]
        Task<FormPaymentResponse> GetFormPayment(string token, [Header("source")] string source, [Header("client")] string client);



        [Post("/checkout/cash-point/{token}")]
        Task<SubmitOrderResponse> CheckoutQuanemexCashOrder(string token, [Header("source")] string source, [Header("client")] string client, [Body] CashOrderPaymentRequest request);

        [Get("/checkout/dateslot/{token}")]
        Task<DateSlotResponse> GetDateSlots(string token, [Header("source")] string source, [Header("client")] string client, [Header("shippingrateid")] string shippingrateId, [Header("locationid")] string locationId);

        [Get("/checkout/{id}/timeslot/{token}")]
        Task<TimeSlotResponse> GetTimeSlots(string token, string id, [Header("source")] string source, [Header("client")] string client);

        [Get("/checkout/{confirmation}/confirmation/{token}")]
        Task<OrderConfirmationReponse> GetConfirmation(string token, string confirmation, [Header("source")] string source, [Header("client")] string client);

        /// <summary>
        /// Sends only the token, with no source or client headers.
        /// </summary>
        [Get("/setting/site/notifications/{token}")]
        Task<NotificationsResponse> GetNotifications(string token);

        [Post("/cart/{id}/buy-order-again/{token}")]
        Task<KartResponse> AddOrder(string token, string id, [Header("source")] string source, [Header("client")] string client, [Body]BuyOrderAgainRequest request);

        [Post("/account/shopping-list/{id}/add-cart/{token}")]
        Task<KartResponse> AddListToShoppingCart(string token, string id, [Header("source")] string source, [Header("client")] string client);

        /// <summary>
        /// OrderPayment is overloaded on one route: this GET fetches the order's payment data, and
        /// the POST overload below sends an OrderPaymentRequest body.
        /// </summary>
        [Get("/account/order/{id}/payment/{token}")]
        Task<OrdersResponseDto> OrderPayment(string token, string id, [Header("source")] string source, [Header("client")] string client);

        [Post("/account/order/{id}/payment/{token}")]
        Task<BaseResponse> OrderPayment(string token, string id, [Header("source")] string source, [Header("client")] string client, [Body] OrderPaymentRequest request);

    }
}
