/*
 * Shopping list models: one with its products, and one row that carries commands to copy the list
 * into the cart or remove it.
 */
using AppShopingCart.Core.Models.Product;
using System.Collections.Generic;
using System.Windows.Input;

namespace AppShopingCart.Core.Models.List
{
    public class ShoppingListProduct
    {
        public string Name { get; set; }
        public int ItemCount { get; set; }
        public decimal Amount { get; set; }
        public string Id { get; set; }
        public IEnumerable<Product.Product> Products { get; set; }
    }

    public class ShoppingLists 
    {
        public string Name { get; set; }
        public int ItemCount { get; set; }
        public decimal Amount { get; set; }
        public string Id { get; set; }

        /// <summary>
        /// Only the constructor can set these commands; the parameterless constructor leaves them
        /// null.
        /// </summary>
        public ICommand CopyListToCartCommand { get; private set; }

        public ICommand RemoveListCommand { get; private set; }

        /// <summary>
        /// Copies Name, ItemCount, Amount and Id from sl but not its commands. The given add and
        /// remove commands are used instead, so the same data can be rebound to new actions. A null
        /// sl throws.
        /// </summary>
        public ShoppingLists(
            ShoppingLists sl,
            ICommand addCommand, ICommand removeCommand)
        {
            this.Name = sl.Name;
            this.ItemCount = sl.ItemCount;
            this.Amount = sl.Amount;
            this.CopyListToCartCommand = addCommand;
            this.RemoveListCommand = removeCommand;
            this.Id = sl.Id;
        }

        public ShoppingLists() { }
    }
}
