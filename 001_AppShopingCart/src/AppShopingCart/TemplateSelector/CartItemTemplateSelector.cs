// The cart page's item template: a valid item can change its quantity, an item not valid for the chosen delivery can only be removed.
using AppShopingCart.Shop;
using Xamarin.Forms;

namespace AppShopingCart.TemplateSelector
{
    public class CartItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ValidTemplate { get; set; }

        public DataTemplate InvalidTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return item is CartItemObject cartItem && !cartItem.IsValid ? InvalidTemplate : ValidTemplate;
        }
    }
}
