/*
 * Device and app identification strings: hardware, OS, network address and app version and build.
 * All are plain settable properties with no checks.
 */
namespace AppShoppingCart.Models
{
    public class AppDevice
    {
        public string IMEI { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string OS { get; set; }
        public string OsVersion { get; set; }
        public string Device { get; set; }
        public string IpAddress { get; set; }
        public string AppVersion { get; set; }
        public string AppBuild { get; set; }
        public string type { get; set; }
        public string DeviceName { get; set; }
    }
}
