/*
 * Title and message text of a notification, read from the "title" and "message" keys.
 */
using AppShopingCart.Core.Services.Request;
using Refit;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class NotificationDto
	{
		[JsonProperty("title")]
		public string Title { get; set; }

		[JsonProperty("message")]
		public string Message { get; set; }
	}
}
