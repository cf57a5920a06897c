/*
 * Holds the cart and checkout choices as Rx BehaviorSubjects, so each subscriber gets the latest
 * cart, time slot, card or shipping rate at once and then every later change. The Selected and
 * Clear methods are the entry points that set or reset those choices.
 */
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Models.Order;
using AppShopingCart.Core.Models.Product;
using AppShopingCart.Core.Models.Setting;
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Subjects;
using System.Threading.Tasks;

namespace AppShopingCart.Core.Services
{
    public interface IKart
    {
        BehaviorSubject<Cart> CurrentCart { get; }
        BehaviorSubject<Cart> QuanemexCashCart { get; }
        BehaviorSubject<TimeSlot> CheckoutTimeSlot { get; }
        BehaviorSubject<CreditCard> CheckoutCreditCart { get; }
        BehaviorSubject<ShippingRateCurrent> CheckoutShippingRate { get; }
        BehaviorSubject<ShippingRateCurrent> CheckoutShippingRatePickup { get; }
        BehaviorSubject<ShippingRateCurrent> CheckoutHomeDelivery { get; }

        /// <summary>
        /// Unlike the Selected and Clear methods, this returns a Task, so callers await it.
        /// </summary>
        Task RefreshCartAmount(decimal amount);
        void SelectedTimeSlot(TimeSlot ts);
        void SelectedCreditCart(CreditCard cc);
        void SelectedShippingRate(ShippingRateCurrent sr);
        void SelectedShippingRatePickup(ShippingRateCurrent sr);
        void SelectedHomeDelivery(ShippingRateCurrent sr);
        void SelectedOrder(OrderAction oi);
        /// <summary>
        /// Unit carries no value, so the returned observable only signals that the refresh ended or
        /// failed.
        /// </summary>
        IObservable<Unit> RefreshCartProducts(IList<Product> products);
        void ClearTimeSlot();
        void ClearCreditCart();
        void ClearShippingRate();
        void ClearShippingRatePickup();
        void ClearHomeDelivery();
    }
}
