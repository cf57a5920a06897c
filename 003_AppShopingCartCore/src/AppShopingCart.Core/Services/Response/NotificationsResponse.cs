/*
 * Reads the array under the singular key "notification" into Notifications.
 */
using AppShopingCart.Core.Services.Dto;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Response
{
    public class NotificationsResponse : BaseResponse
    {
        [JsonProperty("notification")]
        public NotificationDto[] Notifications { get; set; }
    }


}
