/*
 * Xamarin.Forms page that gets its view model from Splat's service locator, binds to it and passes
 * appearance on to it. Its button hands a snapshot of the current cash recipients to a new
 * checkout page.
 */
using System;
using Splat;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppShopingCart.Utils;
using System.Collections.Immutable;
using AppShopingCart.ViewModels.Cash;
using AppShopingCart.Core.Models;

namespace AppShopingCart.Views.Cash
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class QuanemexCashPage : ContentPage
	{
		public QuanemexCashViewModel ViewModel { get; private set; }
		public QuanemexCashPage()
		{
			ViewModel = Locator.Current.GetService<QuanemexCashViewModel>();
			InitializeComponent();
			BindingContext = ViewModel;
			ViewModel.NavigateTo();
		}

        protected override async void OnAppearing()
        {
			base.OnAppearing();
			await ViewModel?.OnAppearing();
		}
        async void GoToCashCartClicked(object sender, EventArgs e)
        {
            // With no recipients the tap does nothing and no page is pushed.
            if (ViewModel.CashRecipients.Count < 1)
                return;
            Parameters parameters = ParametersHelper.Builder()
                .AddParameter("CashRecipients", ViewModel.CashRecipients.ToImmutableList());
            await Navigation.PushAsync(new CashCheckoutPage(parameters));
        }
    }
}
