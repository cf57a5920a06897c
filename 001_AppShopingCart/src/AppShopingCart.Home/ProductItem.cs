/*
 * Wraps a Product model as a reactive view item for a shopping cart list. The constructors copy
 * the product's fields and parse its string-typed decimal places and quantity step. They also
 * format the in-cart quantity for display and set AllowBuy from offer availability and visibility.
 * The constructor that takes commands also calls the update command when InCart changes: it
 * ignores the starting value, waits one second of quiet, drops repeats and acts only while
 * ChangeQty is true. ToProduct builds a new Product from the current values, turning the step and
 * decimal places back into strings.
 */
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Product;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Globalization;
using System.Reactive.Linq;
using System.Windows.Input;

namespace AppShopingCart.Home
{
    public class ProductItem : BaseObject
    {
        /// <summary>
        /// Holds the Product given to a constructor; it stays null after the parameterless
        /// constructor or when a null product is passed.
        /// </summary>
        public Product Current { get; set; }

        [Reactive]
        public string ProductId { get; set; }

        [Reactive]
        public string CartId { get; set; }

        [Reactive]
        public string Name { get; set; }

        [Reactive]
        public string ImageUrl { get; set; }

        [Reactive]
        public string CategoryId { get; set; }

        [Reactive]
        public string Category { get; set; }

        [Reactive]
        public decimal Price { get; set; }

        [Reactive]
        public decimal RegularPrice { get; set; }

        [Reactive]
        public bool Especially { get; set; }

        [Reactive]
        public bool IsOfferAvailable { get; set; }

        [Reactive]
        public bool IsVisible { get; set; }

        [Reactive]
        public decimal InCart { get; set; }

        /// <summary>
        /// Set only inside the constructors from InCart, so later changes to InCart do not refresh
        /// this text in the code shown here.
        /// </summary>
        [Reactive]
        public string InCartDisplay { get; set; }

        [Reactive]
        public decimal Minimum { get; set; }

        [Reactive]
        public int ProductTypeId { get; set; }

        [Reactive]
        public int ProductTypeDecimal { get; set; }

        [Reactive]
        public decimal ProductTypeStep { get; set; }

        [Reactive]
        public string Information { get; set; }

        /// <summary>
        /// Gates the automatic update pipeline; the command constructor sets it false, so InCart
        /// changes reach UpateCartCommand only after something sets it true.
        /// </summary>
        [Reactive]
        public bool ChangeQty { get; set; }

        [Reactive]
        public bool AllowBuy { get; set; }

        public ICommand AddToCartCommand { get; private set; }

        public ICommand UpateCartCommand { get; private set; }

        public ICommand ChangeQtyMinusCommand { get; private set; }

        public ICommand ChangeQtyPlusCommand { get; private set; }

        public ICommand DeleteToCartCommand { get; private set; }

        [Reactive]
        public bool IsFavorite { get; set; }

        /// <summary>
        /// Type 1 uses whole numbers, so 12 shows as "12". Otherwise ProductTypeDecimal sets the
        /// places, so 3 places turns 2.5 into "2.500". Separators follow the current culture.
        /// </summary>
        public string GetDecimalQuantityFormatted(decimal quantity)
        {
            if (ProductTypeId.Equals(1))
                return quantity.ToString("#,##0");
            var format = GetDecimalPlacesFormat(ProductTypeDecimal, "#,##0.00");
            return quantity.ToString(format);
        }

        /// <summary>
        /// Starts an empty item as buyable and visible; the product constructors instead take these
        /// flags from the product.
        /// </summary>
        public ProductItem()
        {
            IsOfferAvailable = true;
            IsVisible = true;
            AllowBuy = true;
        }

        public ProductItem(Product product)
        {
            // A null product leaves every flag at its default false, including AllowBuy.
            if (product == null) return;
            Current = product;
            CartId = product.CartId;
            ProductId = product.ProductId;
            Name = product.Name.ToTitle();
            ImageUrl = product.ImageUrl;
            CategoryId = product.CategoryId;
            Category = product.Category;
            Price = product.Price;
            RegularPrice = product.RegularPrice;
            Especially = product.Especially;
            IsOfferAvailable = product.IsOfferAvailable;
            IsVisible = product.IsVisible;
            InCart = product.InCart;
            Minimum = product.Minimum;
            ProductTypeId = product.ProductTypeId;
            Information = product.Description;
            IsFavorite = product.IsFavorite;
            // A missing or non-numeric value parses to 0, which makes the formatter fall back to
            // two places; this must run before InCartDisplay is built because formatting reads
            // ProductTypeDecimal.
            int.TryParse(product.ProductTypeDecimal, out int ProductTypeDecimal);
            this.ProductTypeDecimal = ProductTypeDecimal;
            InCartDisplay = GetDecimalQuantityFormatted(InCart);
            // Parsed with the invariant culture so "0.5" reads the same on any device locale;
            // anything unparseable becomes a step of 1.
            this.ProductTypeStep = decimal.TryParse(product.ProductTypeStep, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal digit) ? digit : 1.0m;
            AllowBuy = true;
            // Either flag being false blocks buying, for example a visible product whose offer is
            // unavailable.
            if (IsOfferAvailable == false || IsVisible == false)
                AllowBuy = false;
        }

        /// <summary>
        /// The quantity and update commands are optional and may be null. CategoryId and IsFavorite
        /// are not copied in this constructor.
        /// </summary>
        public ProductItem(Product product,
            ICommand addCommand,
            ICommand QtyMinusCommand = null,
            ICommand QtyPlusCommand = null,
            ICommand updateCommand = null,
            ICommand deleteCommand = null)
        {
            // With a null product no commands are stored and no InCart subscription is created.
            if (product == null) return;
            Current = product;
            CartId = product.CartId;
            ProductId = product.ProductId;
            Name = product.Name.ToTitle();
            ImageUrl = product.ImageUrl;
            Information = product.Description;
            ChangeQty = false;
            Category = product.Category;
            RegularPrice = product.RegularPrice;
            Price = product.Price;
            Especially = product.Especially;
            IsOfferAvailable = product.IsOfferAvailable;
            IsVisible = product.IsVisible;
            InCart = product.InCart;
            Minimum = product.Minimum;
            ProductTypeId = product.ProductTypeId;
            int.TryParse(product.ProductTypeDecimal, out int ProductTypeDecimal);
            this.ProductTypeDecimal = ProductTypeDecimal;
            InCartDisplay = GetDecimalQuantityFormatted(InCart);
            this.ProductTypeStep =
                decimal.TryParse(product.ProductTypeStep, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal digit) ? digit : 1.0m;
            AddToCartCommand = addCommand;
            ChangeQtyMinusCommand = QtyMinusCommand;
            ChangeQtyPlusCommand = QtyPlusCommand;
            UpateCartCommand = updateCommand;
            DeleteToCartCommand = deleteCommand;
            AllowBuy = true;
            if (IsOfferAvailable == false || IsVisible == false)
                AllowBuy = false;
            // WhenAny emits the current value at once, which Skip(1) drops. Throttle waits until
            // InCart is unchanged for one second, so three quick plus taps send one update. The
            // item itself is then passed as the command parameter.
            this.WhenAny(x => x.InCart, a => a.Sender)
                .Skip(1)
                .Throttle(TimeSpan.FromSeconds(1))
                .DistinctUntilChanged(a => a.InCart)
                .Where(a => a.ChangeQty)
                .InvokeCommand(UpateCartCommand);
        }

        /// <summary>
        /// Name carries the title-cased text made in the constructor, not the product's original
        /// name; IsFavorite is not included.
        /// </summary>
        public Product ToProduct()
        {
            return new Product
            {
                ProductId = ProductId,
                CartId = CartId,
                Category = Category,
                Name = Name,
                ImageUrl = ImageUrl,
                Description = Information,
                CategoryId = CategoryId,
                RegularPrice = RegularPrice,
                Price = Price,
                Especially = Especially,
                IsOfferAvailable = IsOfferAvailable,
                IsVisible = IsVisible,
                InCart = InCart,
                Minimum = Minimum,
                ProductTypeId = ProductTypeId,
                ProductTypeStep = ProductTypeStep.ToString(),
                ProductTypeDecimal = ProductTypeDecimal.ToString()
            };
        }

        /// <summary>
        /// Builds one zero per place, so 3 gives "#,##0.000"; zero or negative places return the
        /// default format.
        /// </summary>
        private static string GetDecimalPlacesFormat(int places, string defaultFormat)
        {
            if (places > 0)
            {
                var format = new string('0', places);
                return $"#,##0.{format}";
            }
            return defaultFormat;
        }

    }
}
