/*
 * Shows the user's products through a view model taken from the Splat service locator, opens a
 * product page modally when a list item is chosen, and passes page appearance on to the view
 * model.
 */
using System;
using AppShopingCart.Products;
using Splat;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Home
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyProductsPage : ContentPage
    {
        public MyProductsViewModel ViewModel { get; set; }

        public MyProductsPage()
        {
            // The view model is resolved before InitializeComponent so it can become the binding
            // context.
            ViewModel = Locator.Current.GetService<MyProductsViewModel>();

            InitializeComponent();
            BindingContext = ViewModel;
            ViewModel.NavigateTo();
        }

        void ListView_ItemSelected(System.Object sender, Xamarin.Forms.SelectedItemChangedEventArgs e)
        {
            // A null selection or a non-ProductItem selection opens nothing.
            if(!(e.SelectedItem is ProductItem item))
            {
                return;
            }

            Navigation.PushModalAsync(new NavigationPage(new ProductPage(item.ProductId)));
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Refreshing is left to the view model each time the page appears.
            await ViewModel.OnAppearing();
        }
    }
}
