/*
 * The addresses of a product image at small and large size.
 */
namespace AppShopingCart.Core.Models.Product
{
    public class Picture
    {
        public string Thumbnail { get; set; }
        public string Enlarged { get; set; }
    }
}
