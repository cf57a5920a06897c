/*
 * Builds one device and app description when the service is constructed, combining the caller's
 * IMEI with values read from Xamarin.Essentials, and hands out that same object afterwards.
 */
using AppShoppingCart.Models;
using Xamarin.Essentials;

namespace AppShopingCart.Core.Services
{
    public class DeviceService : IDeviceService
    {
        /// <summary>
        /// Assigned only in the constructor, so every caller of GetDevice gets the same instance.
        /// </summary>
        public AppDevice Device { get; private set; }
        public DeviceService(string Imei) 
        {
            Device = new AppDevice
            {
                IMEI = Imei,
                Device = DeviceInfo.Name,
                OS = DeviceInfo.Platform.ToString(),
                Model = DeviceInfo.Model,
                IpAddress = "",
                Manufacturer = DeviceInfo.Manufacturer,
                OsVersion = DeviceInfo.VersionString,
                AppBuild = AppInfo.BuildString,
                AppVersion = "v" + AppInfo.VersionString + "." + AppInfo.BuildString,
                type = $"{DeviceInfo.Idiom} {DeviceInfo.DeviceType}",
                DeviceName = DeviceInfo.Name
            };
        }

        public AppDevice GetDevice()
        {
            return Device;
        }

        public string GetDeviceIMEI()
        {
            return Device?.IMEI;
        }
    }
}
