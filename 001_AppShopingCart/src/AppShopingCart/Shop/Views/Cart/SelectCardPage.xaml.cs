/*
 * Lets the user pick a credit card. It takes its view model from the locator, binds it, and passes
 * on the navigation parameters. It fills the expiry month and year pickers. The page closes itself
 * when the view model reports a selected card or the toolbar item is clicked.
 */
using AppShopingCart.Base;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Shop
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectCardPage : ContentPage
    {
        public SelectCardViewModel ViewModel { get; private set; }
        public SelectCardPage(Utils.Parameters parameters)
        {
            ViewModel = LocatorService.GetViewModel<SelectCardViewModel>();
            InitializeComponent();
            // Set after InitializeComponent so the XAML bindings resolve against this view model.
            BindingContext = ViewModel;
            ViewModel.NavigateTo(parameters);
            // CODE holds the zero-padded two-digit month number; NAME is the label shown.
            ccMonth.ItemsSource = new List<ListBind>
            {
                new ListBind{CODE = "01",NAME = "ENE"},
                new ListBind{CODE = "02", NAME = "FEB"},
                new ListBind{CODE = "03", NAME = "MAR"},
                new ListBind{CODE = "04", NAME = "ABR"},
                new ListBind{CODE = "05", NAME = "MAY"},
                new ListBind{CODE = "06", NAME = "JUN"},
                new ListBind{CODE = "07", NAME = "JUL"},
                new ListBind{CODE = "08", NAME = "AGO"},
                new ListBind{CODE = "09", NAME = "SEP"},
                new ListBind{CODE = "10", NAME = "OCT"},
                new ListBind{CODE = "11", NAME = "NOV"},
                new ListBind{CODE = "12", NAME = "DIC"}
            };

            var ccYears = new List<ListBind>();

            // The bound is inclusive, so eleven years are listed: the current year Y through Y+10.
            for (int i = DateTime.Today.Year; i <= DateTime.Today.Year + 10; i++)
            {
                ccYears.Add(new ListBind { CODE = i.ToString(), NAME = i.ToString() });
            }

            ccyear.ItemsSource = ccYears;

            // Both pickers start with a selection, January and the current year.
            ccMonth.SelectedIndex = 0;
            ccyear.SelectedIndex = 0;



            // Every card selection the view model publishes closes this page.
            ViewModel.CreditCardSelected.Subscribe((Core.Models.Account.CreditCard a) => {
                DismissPage();
            });
        }


        protected override async void OnAppearing()
        {
            base.OnAppearing();

            await ViewModel.OnAppearing();
        }
        private void ToolbarItem_Clicked(object sender, EventArgs e)
        {
            DismissPage();
        }

        private void DismissPage()
        {
            // The pop is started but not awaited.
            Navigation.PopAsync();
        }
    }
}
