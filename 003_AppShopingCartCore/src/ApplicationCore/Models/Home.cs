/*
 * Data for the home screen: category and banner sequences, both set by the caller and possibly
 * null.
 */
using AppShopingCart.Core.Models.Product;
using System.Collections.Generic;

namespace AppShopingCart.Core.Models.Setting
{
    public class Home
    {
        public IEnumerable<Category> Categories { get; set; }

        public IEnumerable<Banner> Banners { get; set; }
    }
}
