/*
 * Code-behind for a Xamarin.Forms page whose only work is building its XAML-declared layout when
 * constructed.
 */
using System.Collections.Immutable;
using System.Reactive;
using System.Reactive.Linq;
using AppShopingCart.Core.Aplication.CQRS.Query.Enums;
using AppShopingCart.Core.Aplication.CQRS.Query.Handler;
using AppShopingCart.Core.Aplication.CQRS.Query.ViewModel;
using AppShopingCart.UI.ViewModels.Cash;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Views.Cash
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CashCheckoutPage : ContentPage, IPage
    {
        public CashCheckoutPage()
        {
            // Creates the controls declared in the page's XAML; named elements stay null until
            // this runs.
            InitializeComponent();
        }
    }
}
