/*
 * Shows a list of product offers, taking its view model from the Splat service locator, binding
 * the page to it and handing page appearance to it. Choosing a list item opens that product's page
 * modally.
 */
using Splat;
using AppShopingCart.Home;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Products
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductOfferListPage : ContentPage
    {
        public ProductOfferListPage()
        {
            ViewModel = Splat.Locator.Current.GetService<ProductOfferListViewModel>();

            InitializeComponent();

            BindingContext = ViewModel;

            ViewModel.NavigateTo();
        }

        public ProductOfferListViewModel ViewModel { get; private set; }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            await ViewModel.OnAppearing();
        }

        void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Items that aren't a ProductItem, and a cleared selection, give null here and open
            // nothing.
            var selectedProduct = e.SelectedItem as ProductItem;

            if (selectedProduct == null)
            {
                return;
            }

            // Wrapping the page in a NavigationPage gives the modal product page its own
            // navigation stack for any further pushes.
            Navigation.PushModalAsync(new NavigationPage(new ProductPage(selectedProduct.ProductId)));
        }

        /// <summary>
        /// Does nothing when the running application isn't an App.
        /// </summary>
        void ShowSearchPage(object sender, System.EventArgs e)
        {
            (Application.Current as App)?.ShowSearchPage();
        }

        void ShowBarcodeReaderPage(object sender, System.EventArgs e)
        {
            (Application.Current as App)?.ShowSearchPage();
        }
    }
}
