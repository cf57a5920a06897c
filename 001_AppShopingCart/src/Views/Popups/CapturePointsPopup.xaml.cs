/*
 * Collects how many points to apply to an order and reports the choice through the callback passed
 * to the constructor. The balance is set on the view model before binding. The button handler
 * checks the entry against a minimum of 100, the order amount, the balance and a cap of 20,000,
 * then calls the callback and closes the popup. If the popup closes without a valid submission,
 * the callback receives 0.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Services;
using Acr.UserDialogs;

namespace AppShopingCart.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CapturePointsPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        public CapturePointsViewModel ViewModel { get; private set; }
        private Action<long> _actionPoints;
        /// <summary>
        /// Set only after a successful submission, so that OnDisappearing does not also report 0.
        /// </summary>
        bool PointValid;
        private decimal _Amount;

        public CapturePointsPopup(Action<long> actionPoints, long points, decimal Amount)
        {
            ViewModel = LocatorService.GetViewModel<CapturePointsViewModel>();
            ViewModel.Balance = points;

            InitializeComponent();

            _actionPoints = actionPoints;
            BindingContext = ViewModel;
            _Amount = Amount;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await ViewModel.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            if (!PointValid)
            {
                _actionPoints(0);
            }
            base.OnDisappearing();
        }

        void Button_Clicked(System.Object sender, System.EventArgs e)
        {
            // A failed parse leaves points at 0, so the minimum check below also rejects it. For
            // example, "abc" and "50" are both refused.
            var isNumber = long.TryParse(entPoints.Text, out long points);

            if (points < 100 || !isNumber)
            {
                UserDialogs.Instance.Alert("La cantidad de puntos indicados debe ser mayor o igual a 100 puntos, favor indique otra cantidad", "Aviso");
                return;
            }
            else
            {
                // Points are compared directly with the decimal order amount. With an amount of
                // 150.50, an entry of 200 is rejected.
                if (_Amount < points)
                {
                    UserDialogs.Instance.Alert($"La cantidad de puntos indicados es mayor al monto de la orden, favor, indique una cantidad menor a {_Amount}", "Aviso");
                    return;
                }
                else if (ViewModel.Balance < points)
                {
                    UserDialogs.Instance.Alert($"La cantidad de puntos indicados es mayor a los de puntos disponibles, favor indique una cantidad menor a {ViewModel.Balance}", "Aviso");
                    return;
                }
                else if (points > 20000)
                {
                    UserDialogs.Instance.Alert("La cantidad de puntos indicados es mayor al monto máximo permitido por transacción, favor indique una cantidad menor a 20,000", "Aviso");
                    return;
                }

                // This must be set before PopAsync, because popping the page triggers
                // OnDisappearing.
                PointValid = true;
                _actionPoints(points);
                PopupNavigation.Instance.PopAsync(true);
            }
        }

        private void EntryTextChanged(object sender, TextChangedEventArgs e)
        {
            var inputText = e.NewTextValue;

            // Removing separators keeps the entry to whole digits, so "1,500" becomes "1500".
            // Setting Text raises this handler again, but the second pass finds nothing to strip.
            if (inputText.Contains(".") || inputText.Contains(","))
            {

                inputText = inputText.Replace(".", "").Replace(",", "");
                entPoints.Text = inputText;
            }
        }
    }
}
