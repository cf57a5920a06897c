using AppShopingCart.Core.Services.Dto;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class SignInRequest
    {
        static readonly string DeviceDroid = "Android";
        static readonly string DeviceiOS = "iOS";

        // JSON properties
        [JsonProperty("username")] public string UserName { get; set; }

        [JsonProperty("password")] public string Password { get; set; }

        [JsonProperty("agent")] public DeviceDto Agent { get; set; }

        /// <summary>
        ///     Helper static method to create the SignInRequest argument for Droid
        /// </summary>
        /// <param name="osVersion"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public static SignInRequest CreateAndroid(string osVersion, string model)
        {
            return new SignInRequest
            {
                Agent = new DeviceDto
                {
                    Device = DeviceDroid,
                    OsVersion = osVersion,
                    Model = model
                }
            };
        }

        /// <summary>
        ///     Helper static method to create the SignInRequest argument for iOS
        /// </summary>
        /// <param name="osVersion"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public static SignInRequest CreateiOS(string osVersion, string model)
        {
            return new SignInRequest
            {
                Agent = new DeviceDto
                {
                    Device = DeviceiOS,
                    OsVersion = osVersion,
                    Model = model
                }
            };
        }
    }
}
