/*
 * A mutable address model used by both account and cart code, whose display strings are computed
 * by AddressExtensions on every read.
 */
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Models.Account
{
    public class Address
    {
        public string Tag { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public bool IsDefault { get; set; }
        public double Longitude { get; set; }
        public double Latitude { get; set; }
        public string State { get; set; }
        public string Sector { get; set; }
        public string Location { get; set; }
        public decimal ShipppingCost { get; set; }
        public string AddressId { get; set; }
        public string LocationId { get; set; }
        public string SectorId { get; set; }
        public string StateId { get; set; }
        public bool Coverage { get; set; }

        /// <summary>
        /// Both computed properties run the extension again on each access, so they always reflect
        /// the current field values.
        /// </summary>
        public string DisplayAddress => this.FullAddress();
        public string Alias => this.AliasAddress();

        /// <summary>
        /// Copies only Sector and Address1, and every other field keeps its default. A null dto
        /// throws NullReferenceException.
        /// </summary>
        public Address(AddressDto dto)
        {
            Sector = dto.Sector;
            Address1 = dto.Address;
        }

        public Address()
        {
        }
    }
}
