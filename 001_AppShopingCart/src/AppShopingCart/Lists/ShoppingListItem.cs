/*
 * Turns a CartItem into a bindable shopping-list row. The constructor copies the title-cased name,
 * in-cart quantity, price, product id and product type, and stores two commands supplied by the
 * caller. The [Reactive] properties raise change notifications through ReactiveUI.Fody. The
 * constructor leaves ItemCount and Amount at zero.
 */
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Cart;

using ReactiveUI.Fody.Helpers;
namespace AppShopingCart.Lists
{
  public class ShoppingListItem : BaseObject
  {
    [Reactive]
    public string Name { get; set; }

    [Reactive]
    public int ItemCount { get; set; }

    [Reactive]
    public decimal Amount { get; set; }

    [Reactive]
    public decimal Price { get; set; }

    [Reactive]
    public string Id { get; set; }

    [Reactive]
    public decimal InCart { get; set; }

    public System.Windows.Input.ICommand CopyListToCartCommand { get; private set; }

    [Reactive]
    public string ProductType { get; set; }

    public System.Windows.Input.ICommand RemoveListCommand { get; private set; }

    public ShoppingListItem(CartItem cartItem, System.Windows.Input.ICommand addCommand, System.Windows.Input.ICommand removeCommand)
    {

      // The null-conditional keeps Name null when the cart item has no name, instead of calling
      // ToTitle on null.
      Name = cartItem.Name?.ToTitle();
      InCart = cartItem.InCart;
      Price = cartItem.Price;
      Id = cartItem.ProductId;
      ProductType = cartItem.ProductType;
      // The row exposes the caller's commands for binding and does not create its own.
      CopyListToCartCommand = addCommand;
      RemoveListCommand = removeCommand;
    }
  }
}
