/*
 * A product category that nests subcategories and holds its products and an item count.
 */
using System.Collections.Generic;
using System.Linq;

namespace AppShopingCart.Core.Models.Product
{
    public class Category
    {
        public string CategoryId { get; set; }
        public string ImageUrl { get; set; }
        public string Name { get; set; }
        public int ItemCount { get; set; }
        public IEnumerable<Category> SubCategories { get; set; }
        public IEnumerable<Product> Products { get; set; }

        /// <summary>
        /// Both collections start empty instead of null, so code can enumerate them before anything
        /// is assigned. A setter can still assign null later.
        /// </summary>
        public Category()
        {
            this.Products = Enumerable.Empty<Product>();
            this.SubCategories = Enumerable.Empty<Category>();
        }
    }
}
