/*
 * Defines the cart and checkout operations the rest of the app works through. Most calls return
 * domain models such as Cart, Item and Balance, and a few return response types directly. No
 * signature takes the token, source or client values that ICartApi routes need, so an
 * implementation has to supply them itself. Most methods accept a CancellationToken, though its
 * position varies and AddCartHistory takes none.
 */
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Models.Order;
using AppShopingCart.Core.Models.Product;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Models.Stores;
using AppShopingCart.Core.Services.Request;
using AppShopingCart.Core.Services.Response;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace AppShopingCart.Core.Services
{
    public interface ICartService
    {
        /// <summary>
        /// Returns a decimal, not a cart or item model like the other add operations.
        /// </summary>
        Task<decimal> AddOrderToCart(string OrderId, CancellationToken ct);
        Task<ItemUpdated> AddItemToCart(string productId, decimal quantity, CancellationToken ct);
        /// <summary>
        /// The Simple variants return a single Item or ItemUpdated, while the matching plain
        /// variants return the whole Cart.
        /// </summary>
        Task<Item> RemoveItemFromCartSimple(string CartId, CancellationToken ct);
        Task<Cart> RemoveItemFromCart(string CartId, CancellationToken ct);
        Task RemoveAllToCart(CancellationToken ct);
        Task<Cart> UpdateItemToCart(string CartId, decimal quantity, CancellationToken ct);
        Task<BaseResponse> UpdateItemSetting(string CartId, bool notReplace, string notes, CancellationToken ct);
        Task<Cart> RowUpdateItemToCart(string CartId, decimal quantity, CancellationToken ct);
        Task<ItemUpdated> UpdateItemToCartSimple(string CartId, decimal quantity, CancellationToken ct);
        Task<Cart> GetCartAsync(CancellationToken ct);
        Task<CartCheckout> GetCartPreview(CancellationToken ct);
        Task<Balance> GetBalanceAsync(CancellationToken ct);
        /// <summary>
        /// The CancellationToken comes first here, as in AddListToCart and ApplyCoupon, so
        /// positional calls must follow this order.
        /// </summary>
        Task<SubmitOrderResponse> SubmitOrder(CancellationToken ct, Checkout order);
        Task<KartResponse> AddListToCart(CancellationToken ct, string listId);
        Task<BaseResponse> ApplyCoupon(CancellationToken ct, string coupon);
        Task<IEnumerable<Notifications>> GetNotifications(CancellationToken ct);
        /// <summary>
        /// Takes three ids, while the ICartApi time-slot route takes a single id in its path.
        /// </summary>
        Task<IEnumerable<TimeSlot>> GetTimeSlots(string shippingrateId, string dateSlotId, string locationId, CancellationToken ct);
        Task<PickupSchedule> GetDateSlots(string shippingrateId, string locationId, CancellationToken ct);
        Task<CartFormPayments> GetFormPayments(CancellationToken ct);
        Task<CartShippingRate> GetShippingRates(CancellationToken ct);
        Task<BaseResponse> ChangeShippingRate(string LocationId, string PickupId, string AddressId, string shippingRateType, CancellationToken ct);
        Task<OrderConfirmationReponse> GetOrderConfirmation(string transactionCode, CancellationToken ct);
        Task<OrdersResponseDto> GetOrderPending(string orderKey, CancellationToken ct);
        Task<BaseResponse> PostOrderPending(string orderKey, string creditCardId, string creditCardCCV, string locationSlotId, CancellationToken ct);
        Task<SubmitOrderResponse> CompleteQuanemexCashOrder(CashOrderPaymentRequest cashOrderRequest, CancellationToken ct);
        Task<CashCartFormPayment> GetCashCartFormPayment(CancellationToken ct);
        /// <summary>
        /// The only member without a CancellationToken, so callers cannot cancel this call through
        /// the interface.
        /// </summary>
        Task<BaseResponse> AddCartHistory(string productid, string search);
    }
}
