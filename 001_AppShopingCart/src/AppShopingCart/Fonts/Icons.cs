// Glyphs of the icon font (FontAwesome) that the App's styles show.
namespace AppShopingCart.Fonts
{
    public static class Icons
    {
        public const string PhoneTablet = "\uf3fa";
    }
}
