/*
 * A shipping rate option copied from ShippingRatesDto, with the name, type and id copied
 * unchanged.
 */
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Services.Dto;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Models.Setting
{
    public class ShippingRate
    {
        public string Name { get; set; }
        public string ShippingRateType { get; set; }
        public string ShippingRateId { get; set; }
        public bool IsActive { get; set; }
        public ShippingRate(ShippingRatesDto dto)
        {
            this.Name = dto.Name;
            this.ShippingRateType = dto.ShippingRateType;
            this.ShippingRateId = dto.ShippingRateId;
            // The DTO's IsActive value goes through the ToBool extension, and that extension
            // decides which inputs count as true.
            this.IsActive = dto.IsActive.ToBool();
        }
    }
}
