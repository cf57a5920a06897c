/*
 * Shows the items of one shopping list and opens a product's details when an item is tapped. The
 * constructor takes the view model from the locator, binds the page to it, and hands it the list
 * id as a named parameter and the list name as a property. Loading on appearance is left to the
 * view model's OnAppearing.
 */
using AppShopingCart.Utils;
using AppShopingCart.Products;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Extended;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Lists
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyListItemsPage : ContentPage
    {
        public MyListItemsViewModel ViewModel { get; private set; }

        private void ShowSearchPage(object sender, EventArgs e)
        {
            (Application.Current as App)?.ShowSearchPage();
        }

        private void ShowBarcodeReaderPage(object sender, EventArgs e)
        {
            (Application.Current as App)?.ShowSearchPage();
        }

        public MyListItemsPage(string ListId, string listName)
        {
            ViewModel = LocatorService.GetViewModel<MyListItemsViewModel>();
            InitializeComponent();
            // Assigned after InitializeComponent, so bindings declared in the XAML resolve against
            // this view model.
            BindingContext = ViewModel;

            // The view model reads the id back under the key "ListId".
            var passParameters = ParametersHelper.Builder().AddParameter("ListId", ListId);
            ViewModel.ListName = listName;
            ViewModel.NavigateTo(passParameters);
        }


        protected async override void OnAppearing()
        {
            base.OnAppearing();
            await ViewModel.OnAppearing();
        }

        private void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Deselection gives null, and any item that is not a ProductItem also yields null
            // here.
            var item = e.SelectedItem as AppShopingCart.Home.ProductItem;

            if (null == item)
            {
                return;
            }

            // Wrapping the page in a NavigationPage gives the modal its own navigation stack.
            Navigation.PushModalAsync(new NavigationPage(new ProductPage(item.ProductId)));
           
        }

    
    }
}
