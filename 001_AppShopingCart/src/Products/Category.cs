/*
 * Holds a product category's id, name and image URL in get-only properties, built either from
 * separate values or copied from a Category model.
 */
using AppShopingCart.Core.Models.Product;

namespace AppShopingCart.Products
{
    public class CategoryObject : BaseObject
    {
        public string CategoryId { get; }
        public string Name { get; }
        public string ImageUrl { get; }

        public CategoryObject(string categoryId, string name, string imageUrl)
        {
            CategoryId = categoryId;
            Name = name;
            ImageUrl = imageUrl;
        }

        /// <summary>
        /// Copies the three fields from the model; a null category throws NullReferenceException.
        /// </summary>
        public CategoryObject(Category category)
        {
            CategoryId = category.CategoryId;
            Name = category.Name;
            ImageUrl = category.ImageUrl;
        }
    }
}
