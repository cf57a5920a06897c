/*
 * Shows one category in a Xamarin.Forms page whose view model comes from the Splat service
 * locator. The constructor passes the category id to the view model as a navigation parameter, and
 * the view model loads each time the page appears. Tapping a child category opens another category
 * page or a subcategory page. A header tap fades the subcategory panel in or out. Picking a
 * product logs an analytics event and then opens the product page modally.
 */
using System;
using System.Collections.Generic;
using AppShopingCart.Categories;
using AppShopingCart.Controls;
using AppShopingCart.Core.Models.Product;
using AppShopingCart.Home;
using AppShopingCart.Interfaces;
using AppShopingCart.Products;
using AppShopingCart.Utils;
using Splat;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Categories
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CategoryPage : ContentPage
    {
        public CategoryViewModel ViewModel { get; private set; }

        public CategoryPage(string categoryId)
        {
            ViewModel = Locator.Current.GetService<CategoryViewModel>();
            InitializeComponent();

            BindingContext = ViewModel;

            // The id is passed under the key "CategoryId" in a parameter set built by
            // ParametersHelper.
            var p = ParametersHelper.AddParameter(ParametersHelper.Builder(), "CategoryId", categoryId);
            ViewModel.NavigateTo(p);
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();

            await ViewModel.OnAppearing();
        }

        void ItemMultiColumnStack_Clicked(object sender, ItemSelectedEventArgs e)
        {
            var category = e.ItemSelected as Category;
            if (category == null) return;

            // A category with one or more items opens as another CategoryPage, and one with an
            // ItemCount of zero opens a SubcategoryPage.
            if (category.ItemCount > 0)
                Navigation.PushAsync(new CategoryPage(category.CategoryId));
            else
                Navigation.PushAsync(new SubcategoryPage(category.CategoryId));
        }

        async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (SubCategoriesStack.IsVisible)
                await SubCategoriesStack.FadeTo(0, 300, Easing.SpringOut);
            else
                await SubCategoriesStack.FadeTo(1, 400, Easing.SpringIn);
            // Visibility changes only after the fade finishes, so the panel stays visible while it
            // fades out.
            SubCategoriesStack.IsVisible = !SubCategoriesStack.IsVisible;
        }

        void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var item = e.SelectedItem as ProductItem;
            if (item == null) return;

            var analyticsParameters = new Dictionary<string, string>
            {
                { "ItemId", item.ProductId },
                { "ItemName", item.Name },
                { "Price", item.Price.ToString() }

            };
            Locator.Current.GetService<IFirebaseAnalyticsService>().LogEvent("view_item_list", analyticsParameters);

            var productPage = new ProductPage(item.ProductId);
            // Wrapping the page in a NavigationPage gives the modal product page its own
            // navigation bar and stack.
            Navigation.PushModalAsync(new NavigationPage(productPage));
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
