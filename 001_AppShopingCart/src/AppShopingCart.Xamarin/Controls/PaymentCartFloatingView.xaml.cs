/*
 * Shows the cart's running total: the constructor subscribes to the cart service's CurrentCart and
 * copies each emitted cart's CurrentAmount into the bindable Total property, whose change callback
 * re-normalises the value to a decimal.
 */
using System;
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentCartFloatingView : ContentView
    {
        private static readonly decimal defaultValue = 0.0m;
        /// <summary>
        /// Property declaration for "Total".
        /// </summary>
        public static readonly BindableProperty TotalProperty
            = BindableProperty.Create("Total", typeof(decimal), typeof(PaymentCartFloatingView),
                defaultValue: defaultValue,
                defaultBindingMode: BindingMode.OneWay,
                validateValue: null,
                propertyChanged: OnTotalPropertyChanged);
        
        public PaymentCartFloatingView()
        {
            InitializeComponent();
            // Binding the view to itself lets the XAML bind directly to Total.
            BindingContext = this;

            // Each cart the subscription delivers replaces the displayed total.
            LocatorService.GetCart().CurrentCart.Subscribe(a => {
                Total = a.CurrentAmount;
            });
        }

        public decimal Total
        {
            get => (decimal)GetValue(TotalProperty);
            set => SetValue(TotalProperty, value);
        }

        private static void OnTotalPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is PaymentCartFloatingView view))
            {
                return;
            }
            
            // Null or unparsable values become 0; a decimal such as 12.50 round-trips through
            // ToString and TryParse unchanged.
            view.Total = decimal.TryParse(newValue?.ToString(), out var number) ? number : defaultValue;
        }
    }
}
