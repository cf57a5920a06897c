namespace AppShopingCart.Core.Models.Cart
{
    // A line of a cart: a product (CartItem) or a Quanemex Cash recipient (CartQuanemexCashItem).
    public interface ICartItem
    {
        string Name { get; }
    }
}
