/*
 * A named group of specification lines that belong to a product.
 */
using System.Collections.Generic;

namespace AppShopingCart.Core.Models.Product
{
    public class SpecGroup
    {
        public string Group { get; set; }

        public IEnumerable<Spec> Specs { get; set; }
    }
}
