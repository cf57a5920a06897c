/*
 * Empty abstract ReactiveObject base whose protected constructor allows only subclassing.
 */
using ReactiveUI;


namespace AppShopingCart
{
    public abstract class BaseObject : ReactiveObject
    {
        protected BaseObject() { }
    }
}
