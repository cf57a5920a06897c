/*
 * Shows the name of the store chosen for pickup and raises SelectStoreClicked when the image
 * button is tapped. The name reaches the StorePickupName label two ways. The StoreName bindable
 * property copies each new value into the label. The view model, taken from LocatorService and set
 * as the binding context, fills its own StoreName from the kart's checkout shipping rate stream.
 */
using System;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Xamarin.Forms;

namespace AppShopingCart.Controls
{
    public partial class PickTitleView : ContentView
    {
        public PickTitleViewModel ViewModel { get; private set; }

        public event EventHandler SelectStoreClicked;

        public PickTitleView()
        {
            ViewModel = LocatorService.GetViewModel<PickTitleViewModel>();
            InitializeComponent();

            BindingContext = ViewModel;
        }

        public static BindableProperty StoreNameProperty =
            BindableProperty.Create(nameof(StoreName), typeof(string), typeof(PickTitleView), default(string), BindingMode.OneWay, null, OnStoreNameChanged);

        public string StoreName
        {
            get => (string)GetValue(StoreNameProperty);
            set => SetValue(StoreNameProperty, value);
        }

        public void ImageButton_Clicked(object sender, EventArgs e)
        {
            // The button is passed on as the sender, not this view.
            SelectStoreClicked?.Invoke(sender, e);
        }

        static void OnStoreNameChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is PickTitleView pickTitle)
            {
                // A null new value clears the label text instead of throwing.
                pickTitle.StorePickupName.Text = newValue?.ToString();
            }
        }
    }

    public class PickTitleViewModel : BaseViewModel
    {
        readonly IKart _kart;

        [Reactive]
        public string StoreName { get; set; }

        public PickTitleViewModel(IKart kart)
        {
            _kart = kart;

            // Each emitted rate replaces StoreName, and a null rate sets it to null.
            _kart.CheckoutShippingRate.Subscribe(p =>
            {
                StoreName = p?.LocationName;
            });
        }
    }
}
