/*
 * Shows the user's orders and opens whichever order page the view model asks for. The constructor
 * takes the view model from the Splat locator, binds it to the page and calls its NavigateTo. It
 * then subscribes to the view model's OrderSelected stream. Each OrderAction received is routed by
 * its page name to a page that the code builds from that action.
 */
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Order;
using AppShopingCart.Views.Orders;
using Splat;
using System;
using System.Reactive.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Home
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyOrdersPage : ContentPage, IPage
    {
        public IObservable<OrderAction> OrderSelectedObservable { get; set; }
        public MyOrdersViewModel ViewModel { get; set; }

        public MyOrdersPage()
        {
            InitializeComponent();
            ViewModel = Splat.Locator.Current.GetService<MyOrdersViewModel>();
            BindingContext = ViewModel;
            ViewModel.NavigateTo();

            OrderSelectedObservable = ViewModel.OrderSelected;
            // Every value the view model emits opens a page, so the view model alone decides when
            // navigation happens.
            OrderSelectedObservable.Subscribe(c => NewOrderSeleced(c));
        }
        private void NewOrderSeleced(OrderAction oi)
        {
            // Matching uses the exact page string, and any other value falls through without
            // navigating.
            switch (oi.page)
            {
                case "ModifyPage":
                    // Modify and pay screens open modally inside their own KartNavigationPage,
                    // while tracking and variation screens are pushed onto the current stack.
                    Navigation.PushModalAsync(new KartNavigationPage(new ModifyPage(oi), true));
                    break;
                case "TrackingPage":
                    Navigation.PushAsync(new TrackingPage(oi));
                    break;
                case "VariationPage":
                    Navigation.PushAsync(new VariationPage(oi));
                    break;
                case "PayOrderPage":
                    Navigation.PushModalAsync(new KartNavigationPage(new PayOrderPage(oi.OrderId, false), true));
                    break;
            }
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // The view model runs its own appearing step each time the page shows, after the base
            // call.
            await ViewModel?.OnAppearing();
        }

        private void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
        }
    }
}
