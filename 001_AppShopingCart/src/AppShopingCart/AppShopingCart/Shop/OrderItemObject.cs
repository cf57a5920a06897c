/*
 * Wraps a cart line for binding, either copied from an existing OrderItem or started from a
 * ProductItem at its minimum quantity, with all commands supplied by the caller. Each instance
 * watches its own Quantity and, once edits pause for a second, passes itself to UpdateCommand if
 * ChangeQty is set. ToCartItem maps the state back to an OrderItem. Equality and hashing use only
 * CartId, so two wrappers for the same cart line count as equal in collections.
 */
using System;
using System.Reactive.Linq;
using System.Windows.Input;
using AppShopingCart.Core.Models.Order;
using AppShopingCart.Home;
using ReactiveUI.Fody.Helpers;
using ReactiveUI;
using AppShopingCart.Core.Extensions;

namespace AppShopingCart.Shop
{
    public class OrderItemObject : BaseObject
    {
        #region Properties
        [Reactive] public string CartId { get; set; }
        [Reactive] public string ProductId { get; set; }
        [Reactive] public string ItemId { get; set; }
        [Reactive] public string Catalog { get; set; }
        [Reactive] public string Name { get; set; }
        [Reactive] public string ImageUrl { get; set; }
        [Reactive] public string Category { get; set; }
        [Reactive] public decimal Price { get; set; }
        [Reactive] public bool notReplace { get; set; }
        [Reactive] public bool hasComment { get; set; }
        [Reactive] public string Comment { get; set; }
        [Reactive] public decimal Quantity { get; set; }
        /// <summary>
        /// Gate for the quantity pipeline in the constructors: a settled Quantity change reaches
        /// UpdateCommand only while this is true at the moment the change comes through.
        /// </summary>
        [Reactive] public bool ChangeQty { get; set; }
        [Reactive] public decimal Minimum { get; set; }
        [Reactive] public int ProductTypeId { get; set; }
        [Reactive] public string Information { get; set; }
        /// <summary>
        /// Set from Quantity times Price in the constructors, for example 3 × 2.50 = 7.50; nothing
        /// in this class recomputes it or InCartDisplay when Quantity later changes.
        /// </summary>
        [Reactive] public decimal QuantityAndPrice { get; set; }
        [Reactive] public string InCartDisplay { get; set; }
        public ICommand RemoveFromCartCommand { get; private set; }
        public ICommand UpdateCommand { get; private set; }
        public ICommand ChangeQtyMinusCommand { get; private set; }
        public ICommand ChangeQtyPlusCommand { get; private set; }
        public ICommand NotReplaceCommand { get; private set; }
        public ICommand HasCommentCommand { get; private set; }

        #endregion


        #region Constructor
        public OrderItemObject(OrderItem item, ICommand removeCommand, ICommand updateCommand, ICommand changeQtyMinusCommand, ICommand changeQtyPlusCommand, ICommand notReplaceCommand, ICommand hasCommentCommand)
        {
            RemoveFromCartCommand = removeCommand;
            UpdateCommand = updateCommand;
            ChangeQtyMinusCommand = changeQtyMinusCommand;
            ChangeQtyPlusCommand = changeQtyPlusCommand;
            NotReplaceCommand = notReplaceCommand;
            HasCommentCommand = hasCommentCommand;

            CartId = item.CartId;
            ProductId = item.ProductId;
            Name = item.Name.ToTitle();
            Catalog = item.Catalog;
            ImageUrl = item.ImageUrl;
            ItemId = item.ItemId;
            Category = item.Category;
            Price = item.Price;
            Quantity = item.Quantity;
            Minimum = item.Minimum;
            ProductTypeId = item.ProductTypeId;
            QuantityAndPrice = (item.Quantity * item.Price);
            // ProductTypeId 1 shows the quantity with no decimals and any other value shows two,
            // so 1234.5 becomes "1,235" or "1,234.50", with separators following the current
            // culture.
            InCartDisplay = ProductTypeId.Equals(1) ? Quantity.ToString("#,##0") : Quantity.ToString("#,##0.00");
            // hasComment only tells whether Notes has text; Comment still takes Notes as is, null
            // included.
            hasComment = !string.IsNullOrEmpty(item.Notes);
            Comment = item.Notes;
            notReplace = item.NotReplace;


            // Skip(1) drops the value WhenAny emits on subscribing, so building the object never
            // triggers an update. Throttle passes only the last change after a one-second quiet
            // period: tapping plus quickly from 2 to 5 sends one update, at 5.
            // DistinctUntilChanged then drops it if it equals the quantity last sent, and
            // InvokeCommand hands this object to UpdateCommand as its parameter.
            this.WhenAny(x => x.Quantity, a => a.Sender)
                .Skip(1)
                .Throttle(TimeSpan.FromSeconds(1))
                .DistinctUntilChanged(a => a.Quantity)
                .Where(a => a.ChangeQty)
                .InvokeCommand(UpdateCommand);
        }

        public OrderItemObject(ProductItem item, ICommand removeCommand, ICommand updateCommand, ICommand changeQtyMinusCommand, ICommand changeQtyPlusCommand, ICommand notReplaceCommand, ICommand hasCommentCommand)
        {
            RemoveFromCartCommand = removeCommand;
            UpdateCommand = updateCommand;
            ChangeQtyMinusCommand = changeQtyMinusCommand;
            ChangeQtyPlusCommand = changeQtyPlusCommand;
            NotReplaceCommand = notReplaceCommand;
            HasCommentCommand = hasCommentCommand;

            // CartId takes the ProductId here, so Equals and GetHashCode compare products for
            // lines built this way; ItemId is left unset.
            CartId = item.ProductId;
            ProductId = item.ProductId;
            Name = item.Name.ToTitle();
            Catalog = "";
            ImageUrl = item.ImageUrl;
            Category = item.Category;
            Price = item.Price;
            // A new line starts at the product's minimum quantity; with Minimum 2 and Price 3.50,
            // QuantityAndPrice is 7.00.
            Quantity = item.Minimum;
            Minimum = item.Minimum;
            ProductTypeId = item.ProductTypeId;
            QuantityAndPrice = (item.Minimum * item.Price);
            InCartDisplay = ProductTypeId.Equals(1) ? Quantity.ToString("#,##0") : Quantity.ToString("#,##0.00");
            hasComment = false;
            Comment = "";
            notReplace = false;


            this.WhenAny(x => x.Quantity, a => a.Sender)
                .Skip(1)
                .Throttle(TimeSpan.FromSeconds(1))
                .DistinctUntilChanged(a => a.Quantity)
                .Where(a => a.ChangeQty)
                .InvokeCommand(UpdateCommand);


        }

        /// <summary>
        /// Copies the editable state into a new OrderItem; ProductId and ItemId are not among the
        /// copied fields, and Name carries its title-cased form.
        /// </summary>
        public OrderItem ToCartItem()
        {
            return new OrderItem
            {
                CartId = CartId,
                Name = Name,
                Catalog = Catalog,
                ImageUrl = ImageUrl,
                Category = Category,
                Price = Price,
                Quantity = Quantity,
                Minimum = Minimum,
                ProductTypeId = ProductTypeId,
                NotReplace = notReplace,
                Notes = Comment
            };
        }
        #endregion

        /// <summary>
        /// Quantity, price and notes play no part: any two wrappers with the same CartId are equal,
        /// including two whose CartId is null.
        /// </summary>
        public override bool Equals(object obj)
        {
            var value = obj as OrderItemObject;
            if (value == null)
                return false;

            return this.CartId == value.CartId;
        }

        /// <summary>
        /// Hashes CartId alone, matching Equals; a null CartId hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            return CartId == null ? 0 : CartId.GetHashCode();
        }
    }
}
