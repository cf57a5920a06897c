/*
 * Describes the client device and its push-notification registration as JSON, all as strings.
 * SignInRequest fills only Device, OsVersion and Model in its factory methods, so the other
 * properties stay null unless a caller sets them.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class DeviceDto
    {
        // JSON properties
        [JsonProperty("fingerprint")] public string Fingerprint { get; set; }

        [JsonProperty("appversion")] public string AppVersion { get; set; }

        [JsonProperty("imei")] public string IMEI { get; set; }

        [JsonProperty("manufacturer")] public string Manufacturer { get; set; }

        [JsonProperty("model")] public string Model { get; set; }

        [JsonProperty("os")] public string OS { get; set; }

        [JsonProperty("osversion")] public string OsVersion { get; set; }

        [JsonProperty("device")] public string Device { get; set; }

        /// <summary>
        /// The three "pn_" keys carry the push source, user id and token together.
        /// </summary>
        [JsonProperty("pn_source")] public string PushNotfSource { get; set; }

        [JsonProperty("pn_userid")] public string PushNotfUserID { get; set; }

        [JsonProperty("pn_token")] public string PushNotfToken { get; set; }
    }
}
