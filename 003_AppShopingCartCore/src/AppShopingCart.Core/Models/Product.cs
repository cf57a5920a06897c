/*
 * A catalog product as the app shows and orders it, with price, offer and visibility flags, cart
 * state, spec groups and pictures.
 */
using System.Collections.Generic;

namespace AppShopingCart.Core.Models.Product
{
    public class Product
    {
        public string ProductId { get; set; }
        public string Name { get; set; }
        public string ImageUrl { get; set; }
        public string Description { get; set; }
        public string CategoryId { get; set; }
        public string Category { get; set; }
        public decimal Price { get; set; }
        public decimal RegularPrice { get; set; }
        public bool Especially { get; set; }
        public bool IsOfferAvailable { get; set; }
        public bool IsVisible { get; set; }
        /// <summary>
        /// InCart and Minimum are decimals, so cart quantities and order minimums can be
        /// fractional, not only whole units.
        /// </summary>
        public decimal InCart { get; set; }
        public string CartId { get; set; }
        public decimal Minimum { get; set; }
        public int ProductTypeId { get; set; }
        /// <summary>
        /// These collections are never initialised here and can be null, unless the code that fills
        /// the product sets them.
        /// </summary>
        public IEnumerable<SpecGroup> SpecGroups { get; set; }
        public IEnumerable<Picture> Pictures { get; set; }

        /// <summary>
        /// Only code in the same assembly can set IsFavorite; other callers can only read it.
        /// </summary>
        public bool IsFavorite { get; internal set; }

        public string ProductTypeDecimal { get; set; }
        public string ProductTypeStep { get; set; }
    }
}
