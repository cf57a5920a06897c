using AppShopingCart.Resources;
using AppShopingCart.Views.Stores;
using ReactiveUI;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using System.Reactive.Linq;
using Xamarin.Forms.Maps;
using AppShopingCart.Tools;

namespace AppShopingCart.Tools
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OurStoresPage : ContentPage
    {
        public OurStoresViewModel ViewModel { get; private set; }
        public OurStoresPage()
        {
            ViewModel = LocatorService.GetViewModel<OurStoresViewModel>();
            BindingContext = ViewModel;

            InitializeComponent();
            ViewModel.NavigateTo();

            ViewModel
            .WhenAnyValue(a => a.SelectedStore)
            .SubscribeOn(RxApp.MainThreadScheduler)
            .Subscribe(OnNewSelectedPickupAddress);

        }
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await ViewModel.OnAppearing();
            StoresMap.IsShowingUser = true;
            Position position = new Position(18.4723, -69.94628);
            Distance distance = Distance.FromKilometers(10);
            MoveMapToPosition(position, distance);
        }

        //Metodo para mover el mapa a la posicion elegida dentro del Map a traves del ListView
        void OnNewSelectedPickupAddress(StoreViewObject obj)
        {
            if (obj == null) { return; }
            MoveMapToPosition(new Position(obj.Latitud, obj.Longitude), Distance.FromKilometers(1));
        }

        void MoveMapToPosition(Position position, Distance distance)
        {
            var region = MapSpan.FromCenterAndRadius(position, distance);
            StoresMap.MoveToRegion(region);
        }

        //Metodo que envía un mensaje de whatsapp a traves de la API de WhatsApp usando el control TapGestureRecognizer a los
        //Controles de tipo Label 
        private async void TapGestureRecognizer_WhatsappTapped(object sender, EventArgs e)
        {
            if (sender is Label label && !string.IsNullOrEmpty(label.Text))
            {

                var chatUri = $"whatsapp://send?phone={label.Text}&text=";

                try
                {
                    await Xamarin.Essentials.Launcher.OpenAsync(chatUri);
                }
                catch
                {
                    ViewModel.ShowErrorMessage(null);
                }
            }

            return;
        }

        //Metodo que abre la App Telefono del equipo utilizando el control TapGestureRecognizer a los
        //Controles de tipo Label 
        private void TapGestureRecognizer_PhoneTapped(object sender, EventArgs e)
        {
            if (sender is Label label && !string.IsNullOrEmpty(label.Text))
            {
                try
                {
                    PhoneDialer.Open(label.Text);
                }
                catch
                {
                    ViewModel.ShowErrorMessage(null);
                }
            }
        }
    }
}
