// The field that the XamlC-style template loaders of the cash pages read (their parts use it, declare it nowhere).
namespace AppShopingCart.Views.Cash
{
    public partial class CashCheckoutPage
    {
        private sealed partial class nq
        {
            internal object[] parentValues;
        }
    }

    public partial class QuanemexCashPage
    {
        private sealed partial class nx
        {
            internal object[] parentValues;
        }
    }
}
