/*
 * Shows a contacts popup whose view model comes from the locator, receives the caller's parameters
 * and closes the page when its ShippingRateSelected stream emits. The add-contact button closes
 * the popup and then runs the callback that the caller passed in.
 */
using AppShopingCart.Utils;
using AppShopingCart.ViewModels.Popups;
using Rg.Plugins.Popup.Pages;
using System;
using System.Reactive.Linq;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ListContactsPopup : PopupPage
    {
        Action _SendToContact;
        public ListContactsPopupViewmodel ViewModel { get; private set; }

        public ListContactsPopup(Parameters parameters, Action SendToContact)
        {
            ViewModel = LocatorService.GetViewModel<ListContactsPopupViewmodel>();
            _SendToContact = SendToContact;

            InitializeComponent();

            // Set after InitializeComponent so the XAML bindings resolve against this view model.
            BindingContext = ViewModel;
            ViewModel.NavigateTo(parameters);
            ViewModel.ShippingRateSelected.Subscribe(a =>
            {
                DismissPage();
            });
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();
            await ViewModel.OnAppearing();
        }

        void btn_add_contact_Clicked(object sender, EventArgs e)
        {
            DismissPage();
            // Runs right after the pop is started, without waiting for the close animation to
            // finish.
            _SendToContact.Invoke();
        }

        void DismissPage()
        {
            // Closes the page with animation; the returned task is not awaited.
            Navigation.PopModalAsync(true);
        }
        void Button_Cancel(object sender, EventArgs e)
        {
            DismissPage();
        }
    }
}
