/*
 * Shows a modal page that asks the user to confirm account cancellation, bound to a view model
 * taken from the Splat locator. When that view model reports a deletion, the page closes itself
 * and sends the app to its root.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using AppShopingCart.Resources;
using ReactiveUI;
using Splat;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CancelAcountConfirmationPage : ContentPage
    {
        public CancelAcountConfirmationViewModel ViewModel { get; private set; }
        public CancelAcountConfirmationPage()
        {
            // On iOS, OverFullScreen keeps the presenting page rendered beneath this modal instead
            // of removing it.
            On<iOS>().SetModalPresentationStyle(UIModalPresentationStyle.OverFullScreen);

            ViewModel = Locator.Current.GetService<CancelAcountConfirmationViewModel>();

            InitializeComponent();

            BindingContext = ViewModel;

            ViewModel.NavigateTo();

            // Only true deletion signals pass, and they move to the main thread because the
            // handler navigates.
            ViewModel
               .AccountDeletedObservable
               .Where(a => a)
               .Select(_ => System.Reactive.Unit.Default)
               .ObserveOn(RxApp.MainThreadScheduler)
               .Subscribe(async _ =>
                   await OnAccountDeleted());
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            await ViewModel?.OnAppearing();
        }

        void Cancel_Button_Clicked(object sender, EventArgs e)
        {
            Navigation.PopModalAsync();
        }

        async Task OnAccountDeleted()
        {
            // The modal closes before the app returns to root, and the root step is skipped when
            // the current application is not an App.
            await Navigation.PopModalAsync();

            (Xamarin.Forms.Application.Current as App)?.GoToRoot();
        }
    }
}
