/*
 * One line of an order: product and cart ids, display data, price, quantity, minimum, type, a
 * no-replacement flag and notes.
 */
namespace AppShopingCart.Core.Models.Order
{
    public class OrderItem
    {
        public string CartId { get; set; }
        public string Name { get; set; }
        public string ImageUrl { get; set; }
        public string Category { get; set; }
        public string Catalog { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// Quantity and Minimum are decimals, so a line can hold a fractional amount.
        /// </summary>
        public decimal Quantity { get; set; }
        public decimal Minimum { get; set; }
        public int ProductTypeId { get; set; }
        /// <summary>
        /// NotReplace and Notes are stored per line, so each item carries its own substitution
        /// choice.
        /// </summary>
        public bool NotReplace { get; set; }
        public string Notes { get; set; }
        public string ProductId { get; set; }
        public string ItemId { get; set; }
    }
}
