/*
 * Contract for reading the device's identity, either as an IMEI string or as an AppDevice.
 */
using AppShoppingCart.Models;

namespace AppShopingCart.Core.Services
{
    public interface IDeviceService
    {
        AppDevice Device { get; }
        string GetDeviceIMEI();
        AppDevice GetDevice();
    }
}
