/*
 * Shows the products of one category. The constructor resolves a CategoryViewModel from the Splat
 * locator, binds the page to it and hands it the category id as a navigation parameter. Each time
 * the page appears, it awaits the view model's own appearing handler. Selecting a product opens
 * its page modally.
 */
using AppShopingCart.Home;
using AppShopingCart.Utils;
using Splat;
using Xamarin.Forms.Extended;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.CodeDom.Compiler;

namespace AppShopingCart.Categories
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SubcategoryPage : ContentPage
    {
        public CategoryViewModel ViewModel { get; private set; }

        public SubcategoryPage(string categoryId)
        {
            ViewModel = Locator.Current.GetService<CategoryViewModel>();
            InitializeComponent();
            BindingContext = ViewModel;
            ViewModel.NavigateTo(ParametersHelper.Builder().AddParameter("CategoryId", categoryId));
        }

        /// <summary>
        /// This is async void because the override keeps the base signature, so the caller cannot
        /// await or catch it.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await ViewModel.OnAppearing();
        }

        void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var item = e.SelectedItem as ProductItem;
            // This is null when the selection is cleared or the item is not a ProductItem.
            if (item == null)
            {
                return;
            }
            // The modal page is wrapped in its own NavigationPage so it gets a navigation bar and
            // stack.
            Navigation.PushModalAsync(new NavigationPage(new Products.ProductPage(item.ProductId)));
        }

        void ShowSearchPage(object sender, EventArgs e)
        {
            (Application.Current as App)?.ShowSearchPage();
        }

        void ShowBarcodeReaderPage(object sender, EventArgs e)
        {
            (Application.Current as App)?.ShowSearchPage();
        }
	}
}
