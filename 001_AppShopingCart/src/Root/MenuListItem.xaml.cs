/*
 * A cell whose content is defined in its paired XAML, compiled ahead of time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Root
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuListItem : ViewCell
    {
        public MenuListItem()
        {
            InitializeComponent();
        }
    }
}
