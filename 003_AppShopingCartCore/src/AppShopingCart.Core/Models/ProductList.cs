/*
 * A product sequence with its item count, both set by the caller.
 */
using System.Collections.Generic;

namespace AppShopingCart.Core.Models.Product
{
    public class ProductList
    {
        public int ItemCount { get; set; }

        public IEnumerable<Product> Products { get; set; }
    }
}
