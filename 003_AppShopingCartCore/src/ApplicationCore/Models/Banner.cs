/*
 * A banner whose image address is resolved against the app's base address. A relative ImageUrl is
 * joined to baseUrl, an absolute one replaces it, and a non-absolute baseUrl throws
 * UriFormatException.
 */
using AppShopingCart.Core.Services.Dto;
using System;

namespace AppShopingCart.Core.Models.Setting
{
    public class Banner
    {
        public string ImageUrl { get;  set; }

        public Banner(string baseUrl, BannerDto dto)
        {
            this.ImageUrl = new Uri(new Uri(baseUrl), dto?.ImageUrl).ToString();
        }
    }
}
