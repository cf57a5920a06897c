/*
 * Shows a modal popup with an image, a message and an OK button title, all held in a view model
 * that serves as the binding context. The factory methods preset the image and message for two
 * cases. Either tap runs the caller's optional callback, then closes the popup with animation.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GeneralPopUp : PopupPage
    {
        public new GeneralPopUpViewModel DataContext { get; private set; }

        public GeneralPopUp(string image, string message, string buttonTitle = null)
        {
            DataContext = new GeneralPopUpViewModel
            {
                ImageName = image,
                Message = message,
                OkButtonTitle = buttonTitle ?? AppShopingCart.Resources.AppResources.popup_default_ok_button_title
            };

            InitializeComponent();

            BindingContext = DataContext;
        }

        public Action OnOkButtonCliked;
        public Action OnStopDisplayingClicked;

        public static GeneralPopUp CreateForElectrodomesticos()
        {
            // With no title passed, the default OK title applies.
            return new GeneralPopUp("popup_timer.png",
                                    AppShopingCart.Resources.AppResources.electrodomesticos_popup_message);
        }

        public static GeneralPopUp CreateForLineaBlanca()
        {
            return new GeneralPopUp("popup_calendar.png",
                                    AppShopingCart.Resources.AppResources.linea_blanca_popup_message);
        }

        private async void StopDisplayingTapped(object sender, EventArgs e)
        {
            // The callback runs before the popup closes and is skipped when unset.
            OnStopDisplayingClicked?.Invoke();
            await PopupNavigation.Instance.PopAsync(true);
        }

        private async void OkButtonTapped(object sender, EventArgs e)
        {
            OnOkButtonCliked?.Invoke();
            await PopupNavigation.Instance.PopAsync(true);
        }
    }
}
