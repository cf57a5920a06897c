using AppShopingCart.Views.Cash;
using AppShopingCart.Core.Models;

namespace AppShopingCart.Views.Cash
{
    public partial class CashCheckoutPage : IPage
    {
    }
}
