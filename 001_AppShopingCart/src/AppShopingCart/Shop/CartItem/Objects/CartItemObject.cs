/*
 * Wraps one cart line for display and editing: the constructor copies a CartItem into reactive
 * properties and keeps the commands the owner passes in. From then on two pipelines watch InCart.
 * One sends the item to UpdateCommand once quantity edits settle; the other keeps InCartDisplay
 * formatted for the product type. ToCartItem turns the current, possibly edited, property values
 * back into a new CartItem.
 */
using Acr.UserDialogs;
using AppShopingCart.Core.Business;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Shared;
using FFImageLoading.Forms;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Extended;

namespace AppShopingCart.Shop
{
    public class CartItemObject : BaseObject
    {
        /// <summary>
        /// Backing helper for InCartDisplay, created by the ToProperty call at the end of the
        /// constructor; reading InCartDisplay before that call would fail on a null field.
        /// </summary>
        private ObservableAsPropertyHelper<string> inCartDisplay;

        public CartItem Item { get; set; }

        [Reactive] public string CartId { get; set; }

        [Reactive] public string Catalog { get; set; }

        [Reactive] public string Name { get; set; }

        [Reactive] public string ImageUrl { get; set; }

        [Reactive] public string CategoryId { get; set; }

        [Reactive] public string Category { get; set; }

        [Reactive] public decimal Price { get; set; }

        [Reactive] public decimal RegularPrice { get; set; }

        [Reactive] public bool Especially { get; set; }

        [Reactive] public bool IsOfferAvailable { get; set; }

        /// <summary>
        /// Copied to and from CartItem.NotReplace; the lower-case name is the one views and
        /// ToCartItem bind to.
        /// </summary>
        [Reactive] public bool notReplace { get; set; }

        [Reactive] public bool hasComment { get; set; }

        [Reactive] public string Comment { get; set; }

        [Reactive] public decimal InCart { get; set; }

        /// <summary>
        /// Gates the quantity-update pipeline; the constructor never sets it, so it starts false
        /// and InCart changes send nothing until something sets it to true.
        /// </summary>
        [Reactive] public bool ChangeQty { get; set; }

        [Reactive] public bool IsValid { get; set; }

        [Reactive] public string Distribution { get; set; }

        [Reactive] public decimal Minimum { get; set; }

        public int ProductTypeId { get; private set; }

        public int ProductTypeDecimal { get; private set; }

        [Reactive] public decimal ProductTypeStep { get; set; }

        [Reactive] public string Information { get; set; }

        /// <summary>
        /// Line total computed once in the constructor, e.g. InCart 2.5 and Price 4.00 give 10.00;
        /// nothing shown recomputes it when InCart or Price changes.
        /// </summary>
        [Reactive] public decimal QuantityAndPrice { get; set; }

        public string InCartDisplay => inCartDisplay.Value;

        public ICommand RemoveFromCartCommand { get; private set; }
        public ICommand UpdateCommand { get; private set; }
        public ICommand ChangeQtyMinusCommand { get; private set; }
        public ICommand ChangeQtyPlusCommand { get; private set; }
        public ICommand NotReplaceCommand { get; private set; }
        public ICommand HasCommentCommand { get; private set; }

        public CartItemObject(CartItem item, ICommand removeCommand, ICommand updateCommand, ICommand changeQtyMinusCommand, ICommand changeQtyPlusCommand, ICommand notReplaceCommand, ICommand hasCommentCommand)
        {
            RemoveFromCartCommand = removeCommand;
            UpdateCommand = updateCommand;
            ChangeQtyMinusCommand = changeQtyMinusCommand;
            ChangeQtyPlusCommand = changeQtyPlusCommand;
            NotReplaceCommand = notReplaceCommand;
            HasCommentCommand = hasCommentCommand;
            Item = item;

            CartId = item.CartId;
            // Name keeps the ToTitle result, and ToCartItem writes this converted value back
            // rather than item.Name.
            Name = item.Name.ToTitle();
            Catalog = item.Catalog;
            ImageUrl = item.ImageUrl;
            Information = item.Description;

            CategoryId = item.CategoryId;
            Category = item.Category;


            RegularPrice = item.RegularPrice;
            Price = item.Price;
            Especially = item.Especially;
            IsOfferAvailable = item.IsOfferAvailable;

            InCart = item.InCart;
            Minimum = item.Minimum;
            ProductTypeId = item.ProductTypeId;
            ProductTypeDecimal = item.ProductTypeDecimal;
            ProductTypeStep = item.ProductTypeStep;
            QuantityAndPrice = item.InCart * item.Price;
            // The comment flag is derived only from Notes being null or empty; an item with notes
            // starts with hasComment true.
            hasComment = !string.IsNullOrEmpty(item.Notes);
            Comment = item.Notes;
            notReplace = item.NotReplace;
            IsValid = item.IsValid;
            Distribution = item.Distribution;

            // Skip(1) drops the value emitted on subscribe, so loading the item never triggers an
            // update. Throttle waits for 1 second without changes, so tapping 3→4→5 quickly sends
            // one update at 5. DistinctUntilChanged then drops a settled value equal to the last
            // one sent, e.g. 5→6→5 within the second. The Where stops updates unless ChangeQty is
            // true. The command receives this object as its parameter.
            this.WhenAny(x => x.InCart, a => a.Sender)
                .Skip(1)
                .Throttle(TimeSpan.FromSeconds(1))
                .DistinctUntilChanged(a => a.InCart)
                .Where(a => a.ChangeQty)
                .InvokeCommand(UpdateCommand);

            // ProductTypeId and ProductTypeDecimal are assigned above, so the first formatted
            // value already uses the right number of decimal places.
            this.WhenAnyValue(a => a.InCart)
                .Select(GetDecimalQuantityFormatted)
                .ToProperty(this, a => a.InCartDisplay, out inCartDisplay, string.Empty);
        }

        /// <summary>
        /// Builds a new CartItem and leaves Item untouched, so quantity, comment and notReplace
        /// edits are carried over; QuantityAndPrice is not part of the result.
        /// </summary>
        public CartItem ToCartItem()
        {
            return new CartItem
            {
                CartId = CartId,
                Name = Name,
                Catalog = Catalog,
                ImageUrl = ImageUrl,
                Description = Information,
                CategoryId = CategoryId,
                Category = Category,

                RegularPrice = RegularPrice,
                Price = Price,
                Especially = Especially,
                IsOfferAvailable = IsOfferAvailable,

                InCart = InCart,
                Minimum = Minimum,
                ProductTypeStep = ProductTypeStep,
                ProductTypeId = ProductTypeId,
                ProductTypeDecimal = ProductTypeDecimal,
                Distribution = Distribution,
                Notes = Comment,
                NotReplace = notReplace,
                IsValid = IsValid
            };
        }

        /// <summary>
        /// Formats a decimal quantity based on the quantity type
        /// </summary>
        /// <param name="quantity">Selected quantity</param>
        /// <returns>formatted quantity</returns>
        public string GetDecimalQuantityFormatted(decimal quantity)
        {
            // Type 1 is shown as a whole number with a group separator, e.g. 1234 gives "1,234";
            // separators follow the current culture.
            if (ProductTypeId.Equals(1))
            {
                return quantity.ToString("#,##0");
            }
            // Other types use ProductTypeDecimal places, e.g. 3 turns 1.5 into "1.500"; zero or
            // negative places fall back to two, giving "1.50".
            var numberFormat = GetDecimalPlacesFormat(ProductTypeDecimal, "#,##0.00");
            return quantity.ToString(numberFormat);
        }

        /// <summary>
        /// Gets a formatted zero string
        /// </summary>
        /// <param name="places">places.</param>
        /// <param name="defaultFormat">Default format.</param>
        private static string GetDecimalPlacesFormat(int places, string defaultFormat)
        {
            if (places > 0)
            {
                // Builds one '0' per place, so 2 yields "#,##0.00", which forces trailing zeros
                // instead of trimming them.
                var paddingRight = new string('0', places);
                return $"#,##0.{paddingRight}";
            }
            return defaultFormat;
        }
    }
}
