/*
 * Exposes a read-only connectivity flag that services can check.
 */
namespace AppShopingCart.Core.Services
{
    public interface IBaseService
    {
        bool IsConnectedToInternet { get; }

    }
}
