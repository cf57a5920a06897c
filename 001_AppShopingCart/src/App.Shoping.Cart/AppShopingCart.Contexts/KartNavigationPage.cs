/*
 * Subclasses NavigationPage; both constructors call the shared Init method, so setup placed there
 * runs whether or not a root page is given.
 */
using Xamarin.Forms;

namespace AppShopingCart
{
    public class KartNavigationPage : NavigationPage
    {
        public KartNavigationPage() : base()
        {
            Init();
        }
        public KartNavigationPage (Page root, bool addLogo = true) : base(root) {
            Init();
        }

        void Init()
        {
            
        }
    }
}
