/*
 * Holds the shopping cart and the checkout choices in BehaviorSubjects, so a subscriber gets the
 * latest value at once and every later change. Each Selected method pushes a new choice, and each
 * Clear method pushes null, the same nothing-chosen state the constructor starts with.
 * RefreshCartAmount changes the current cart in place and re-emits it. RefreshCartProducts copies
 * cart quantities onto product objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Models.Order;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Models.Product;
using System.Reactive.Subjects;

namespace AppShopingCart.Core.Services
{
    public class Kart : IKart
    {
        #region Observables    

        public BehaviorSubject<Cart> CurrentCart { get; }
        public BehaviorSubject<Cart> QuanemexCashCart { get; }
        public BehaviorSubject<TimeSlot> CheckoutTimeSlot { get; }
        public BehaviorSubject<CreditCard> CheckoutCreditCart { get; }
        public BehaviorSubject<ShippingRateCurrent> CheckoutShippingRate { get; }
        public BehaviorSubject<ShippingRateCurrent> CheckoutShippingRatePickup { get; }
        public BehaviorSubject<ShippingRateCurrent> CheckoutHomeDelivery { get; }
        public BehaviorSubject<OrderAction> CurrentOrderInfo { get; }


        /// <summary>
        /// Both carts start as empty Cart objects rather than null, while all six checkout subjects
        /// start as null.
        /// </summary>
        public Kart()
        {
            CurrentCart = new BehaviorSubject<Cart>(new Cart());
            QuanemexCashCart = new BehaviorSubject<Cart>(new Cart());
            CheckoutTimeSlot = new BehaviorSubject<TimeSlot>(null);
            CheckoutCreditCart = new BehaviorSubject<CreditCard>(null);
            CheckoutShippingRate = new BehaviorSubject<ShippingRateCurrent>(null);
            CheckoutShippingRatePickup = new BehaviorSubject<ShippingRateCurrent>(null);
            CheckoutHomeDelivery = new BehaviorSubject<ShippingRateCurrent>(null);
            CurrentOrderInfo = new BehaviorSubject<OrderAction>(null);
        }

        public void SelectedTimeSlot(TimeSlot ts) => CheckoutTimeSlot.OnNext(ts);
        public void SelectedCreditCart(CreditCard cc) => CheckoutCreditCart.OnNext(cc);
        public void SelectedShippingRate(ShippingRateCurrent sr) => CheckoutShippingRate.OnNext(sr);
        public void SelectedShippingRatePickup(ShippingRateCurrent sr) => CheckoutShippingRatePickup.OnNext(sr);
        public void SelectedHomeDelivery(ShippingRateCurrent sr) => CheckoutHomeDelivery.OnNext(sr);
        public void SelectedOrder(OrderAction oi) => CurrentOrderInfo.OnNext(oi);

        public async Task RefreshCartAmount(decimal amount)
        {
            Cart cart = CurrentCart.Value;

            if (cart != null)
            {
                // The same instance is changed and emitted again, so code holding an earlier Value
                // also sees the new amount; a null cart is skipped with no emission.
                cart.CurrentAmount = amount;
                CurrentCart.OnNext(cart);
            }
        }

        public IObservable<Unit> RefreshCartProducts(IList<Product> products)
        {
            // With no cart, or a cart with no items, every product ends with InCart 0 and a null
            // CartId.
            var items = CurrentCart.Value?.Items ?? new List<CartItem>();
            foreach (var product in products)
            {
                // Matches on ProductId and takes the first match. A product whose cart item has
                // InCart 3 gets 3, and a product not in the cart gets 0.
                var item = items.FirstOrDefault(i => i.ProductId == product.ProductId);
                product.InCart = item?.InCart ?? 0;
                product.CartId = item?.CartId;
            }
            // The products are updated when the method is called, not on subscription; the
            // returned observable just emits one Unit and completes.
            return Observable.Return(Unit.Default);
        }

        public void ClearTimeSlot() => CheckoutTimeSlot.OnNext(null);
        public void ClearCreditCart() => CheckoutCreditCart.OnNext(null);
        public void ClearShippingRate() => CheckoutShippingRate.OnNext(null);
        public void ClearShippingRatePickup() => CheckoutShippingRatePickup.OnNext(null);
        public void ClearHomeDelivery() => CheckoutHomeDelivery.OnNext(null);

        #endregion
    }
}
