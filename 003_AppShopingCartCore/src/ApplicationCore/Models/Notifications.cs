/*
 * A notification with a title-cased title and its message. A null dto leaves both properties null.
 */
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Models.Setting
{
    public class Notifications
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public Notifications(NotificationDto dto)
        {
            // The ?. covers only a null dto. ToTitle then runs on dto.Title, and what it does with
            // a null Title is up to that extension.
            this.Title = dto?.Title.ToTitle();
            this.Message = dto?.Message;
        }
    }
}
