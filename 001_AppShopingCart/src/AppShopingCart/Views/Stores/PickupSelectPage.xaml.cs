/*
 * Shows a map for choosing a pickup store, backed by a view model resolved from the Splat locator.
 * The constructor binds that view model and subscribes so each non-null selected address zooms the
 * map to a 1 km radius around it, and a shipping-rate selection pops this modal page. On
 * appearing, the view model loads first, then the map shows the user and centers on a fixed point
 * at a 10 km radius.
 */
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Services.Interfaces;
using AppShopingCart.Views.Modal;
using ReactiveUI;
using Splat;
using System;
using System.Reactive.Linq;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Maps;
using System.Runtime.CompilerServices;

namespace AppShopingCart.Views.Stores
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickupSelectPage : ContentPage
    {
        public PickupSelectViewModel ViewModel { get; private set; }

        public PickupSelectPage()
        {
            ViewModel = Locator.Current.GetService<PickupSelectViewModel>();

            InitializeComponent();

            BindingContext = ViewModel;

            ViewModel.NavigateTo();

            // WhenAnyValue emits the current value on subscription, so the handler's null check
            // skips an address that is not yet set.
            ViewModel.WhenAnyValue(a => a.SelectedPickupAddress)
                .SubscribeOn(SynchronizationContext.Current)
                .Subscribe(OnNewSelectedPickupAddress);

            ViewModel.ShippingRateSelected
                .SubscribeOn(SynchronizationContext.Current)
                .Subscribe(_ => DismissPage());
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await ViewModel.OnAppearing();

            PickupMap.IsShowingUser = true;
            var centerPoint = new Position(18.4723, -69.94628);
            var distance = Distance.FromKilometers(10);
            MoveMapToPosition(centerPoint, distance);
        }

        private void OnNewSelectedPickupAddress(StoreViewObject obj)
        {
            if (obj == null)
                return;

            MoveMapToPosition(new Position( obj.Latitud, obj.Longitude), Distance.FromKilometers(1));
        }

        private void MoveMapToPosition(Position position, Distance distance)
        {
            var mapSpan = MapSpan.FromCenterAndRadius(position, distance);
            PickupMap.MoveToRegion(mapSpan);
        }

        private void DismissPage()
        {
            // The pop task is discarded, so the page closes without waiting and nothing here
            // observes a failure.
            var _ = Navigation.PopModalAsync();
        }
    }
}
