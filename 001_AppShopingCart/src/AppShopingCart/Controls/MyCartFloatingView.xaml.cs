/*
 * Shows the current cart total in a floating view and sends taps to the cart page or the login
 * page. At construction it subscribes to the cart service's current-cart stream, and each emitted
 * amount goes into the bindable Total property, whose change handler normalizes it. The tap
 * handler reads the session's current user to choose the page.
 */
using System;
using AppShopingCart.Converters;
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace AppShopingCart.Controls
{
    public partial class MyCartFloatingView : ContentView
    {
        public event EventHandler Clicked;

        public static readonly BindableProperty TotalProperty = BindableProperty
            .Create("Total", typeof(decimal), typeof(MyCartFloatingView), defaultValue, BindingMode.OneWay, propertyChanged: OnTotalPropertyChanged);

        private const decimal defaultValue = 0.0m;

        public decimal Total
        {
            get => (decimal)GetValue(TotalProperty);
            set => SetValue(TotalProperty, value);
        }

        protected ISessionService Auth { get; }

        public MyCartFloatingView()
        {
            Auth = LocatorService.GetSession();
            InitializeComponent();
            // The XAML bindings resolve against this view, so they read Total directly.
            BindingContext = this;
            SubscribeToValueChange();
        }

        private void SubscribeToValueChange()
        {
            LocatorService.GetCart().CurrentCart.Subscribe(a =>
            {
                Total = a.CurrentAmount;
            });
        }

        private static void OnTotalPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is MyCartFloatingView me))
                return;

            // Assigning the value Total already holds raises no further change, which ends the
            // callback. Unparsable input becomes 0.
            me.Total = decimal.TryParse(newValue?.ToString(), out decimal a) ? a : defaultValue;
        }

        private void GotoKart_Clicked(object sender, EventArgs e)
        {
            // With no signed-in user, the tap opens the login page instead of the cart.
            if (Auth.CurrentUser.Value != null)
            {
                (Application.Current as App)?.ShowKartPage();
            }
            else
            {
                (Application.Current as App)?.ShowLoginPage();
            }
        }
    }
}
