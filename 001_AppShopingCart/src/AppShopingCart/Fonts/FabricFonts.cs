// Glyphs of the Fabric MDL2 icon font (the FabricMDL2Assets resource) that the view models show.
namespace AppShopingCart.Fonts
{
    public static class FabricFonts
    {
        public const string Heart = "\ueb51";
        public const string HeartFill = "\ueb52";
        public const string Search = "\ue721";
        public const string Rotate90Clockwise = "\uf80d";
        public const string Cancel = "\ue711";
        public const string Delete = "\ue74d";
        public const string Edit = "\ue70f";
    }
}
