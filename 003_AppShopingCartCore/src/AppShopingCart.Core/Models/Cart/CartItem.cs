/*
 * One product line in the cart, carrying its catalog data, prices, the quantity in the cart and
 * the product-type step settings.
 */
namespace AppShopingCart.Core.Models.Cart
{
    public class CartItem : ICartItem
    {
        public string ProductId { get; set; }
        public string CartId { get; set; }
        public string Name { get; set; }
        public string ImageUrl { get; set; }
        public string Description { get; set; }
        public string CategoryId { get; set; }
        public string Category { get; set; }
        public string Catalog { get; set; }
        public decimal Price { get; set; }
        public decimal RegularPrice { get; set; }
        public bool Especially { get; set; }
        public bool IsOfferAvailable { get; set; }
        /// <summary>
        /// InCart, Minimum and ProductTypeStep are decimal, so fractional quantities such as 0.5
        /// fit.
        /// </summary>
        public decimal InCart { get; set; }
        /// <summary>
        /// Starts as true, so a new item counts as valid until something sets it to false.
        /// </summary>
        public bool IsValid { get; set; } = true;
        public decimal Minimum { get; set; }
        public bool NotReplace { get; set; }
        public string Notes { get; set; }
        public int distributionId { get; set; }
        public string Distribution { get; set; }
        public bool AllowAction { get; set; }
        public decimal ProductTypeStep { get; set; }
        public int ProductTypeId { get; set; }
        public int ProductTypeDecimal { get; set; }
        public string ProductType { get; set; }
    }
}
