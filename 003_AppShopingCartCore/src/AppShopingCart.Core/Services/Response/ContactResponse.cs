/*
 * Contacts has no JsonProperty, so Newtonsoft matches it by name, case-insensitively.
 */
using Newtonsoft.Json;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Services.Response
{
    public class ContactResponse : BaseResponse
    {
        public ContactDto[] Contacts { get; set; }
    }
}
