// The item templates of the App's resources that stand as code: the builders of App.cs, App.2, App.5, App.6,
// App.7, App.8.xaml.cs and AppShopingCart/App.3, App.4.xaml.cs, built as parts of this App.
using AppShopingCart.Controls;
using AppShopingCart.Fonts;
using AppShopingCart.TemplateSelector;
using FFImageLoading.Forms;
using Plugin.MaterialDesignControls.Material3;
using Xamarin.Forms;

namespace AppShopingCart
{
    public partial class App
    {
        // Called after InitializeComponent: the templates that pages take by key from the App's resources.
        void AddItemTemplates()
        {
            // Pages look these templates up by key, so the keys must match those lookups exactly
            // as written.
            Resources.Add("SelectIemTemplate", new DataTemplate(CreateSelectableOptionCell));
            Resources.Add("MyLoyaltyDetailsTemplate", CreateLoyaltyDetailsTemplate());
            Resources.Add("MyOrdersItemTemplate", new DataTemplate(new OrderSummaryItemTemplate().LoadDataTemplate));
            Resources.Add("ProductCategoriesItemTemplate", CreateHomeImageCardTemplate());
            Resources.Add("SubcategoriesItemTemplate", CreateHomeImageCardTemplate());
            Resources.Add("ProductsItemTemplateSearch", new DataTemplate(new SearchHistoryItemTemplate().LoadDataTemplate));
            Resources.Add("NotificationsItemTemplate", CreateMessageTemplate());
            // Must run before the next line, which reads "ItemTemplateCarritoCliente" from
            // Resources and fails if that key is absent.
            AddShoppingListItemTemplate();
            // Both keys share the same DataTemplate instance.
            Resources.Add("MyShoppingListsItemTemplate", Resources["ItemTemplateCarritoCliente"]);
            // "ProductsInCartDataTemplate" must already be in Resources when this runs.
            Resources.Add("CartItemTemplateSelector", new CartItemTemplateSelector
            {
                ValidTemplate = (DataTemplate)Resources["ProductsInCartDataTemplate"],
                InvalidTemplate = (DataTemplate)LoadDataTemplate()
            });
        }
    }
}
