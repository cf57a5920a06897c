/*
 * Shows one product in a Xamarin.Forms page: it resolves its view model from the Splat locator,
 * binds to it, and passes the product id in a parameters object. While the page is visible, an
 * add-to-cart success message closes it by popping the top modal page. The toolbar item and
 * clickable content close it the same way.
 */
using AppShopingCart.Messages;
using AppShopingCart.Utils;
using Splat;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Products
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductPage : ContentPage, IPage
    {
        private bool IsFavorite;

        public ProductViewModel ViewModel { get; set; }
        public ProductPage(string ProductId)
        {
            NavigationPage.SetTitleIconImageSource(this, null);
            NavigationPage.SetHasBackButton(this, true);
            this.ViewModel = Locator.Current.GetService<ProductViewModel>();
            InitializeComponent();
            BindingContext = ViewModel;
            // The id goes under the "ProductId" key, and this runs in the constructor, before
            // OnAppearing.
            ViewModel.NavigateTo(Parameters.InitWitValue("ProductId", ProductId));
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await ViewModel.OnAppearing();
            // Paired with the Unsubscribe in OnDisappearing, so the page reacts to the message
            // only while shown. It is registered only after the view model's OnAppearing task
            // completes.
            MessageExtensions.Subscribe<ProductViewModel, AddToCartSuccessfully>(this, "AddToCartSuccessfully", (x, y) =>
                {
                    DismissPage();
                });
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            MessageExtensions.Unsubscribe<ProductViewModel, AddToCartSuccessfully>(this, "AddToCartSuccessfully");
        }
        private void OnAddToCartSuccessfull(ProductViewModel arg1, AddToCartSuccessfully arg2)
        {
            DismissPage();
        }
        private void ClickableContent_Clicked(object sender, System.EventArgs e)
        {
            DismissPage();
        }

        /// <summary>
        /// The returned task is not awaited, so callers continue before the pop finishes.
        /// </summary>
        private void DismissPage() => Navigation.PopModalAsync();

        private void ToolbarItem_Clicked(object sender, System.EventArgs e)
        {
            DismissPage();
        }
        private void ShowSearchPage(object sender, System.EventArgs e)
        {
            (Application.Current as App)?.ShowSearchPage();
        }

        private void ShowBarcodeReaderPage(object sender, System.EventArgs e)
        {
            (Application.Current as App)?.ShowSearchPage();
        }
    }
}
