/*
 * Extension methods that convert between the address DTOs and the Address model, and that build
 * display strings from an Address. The two ToAddress overloads, one for AddressDto and one for
 * ShippingRateAddressDto, fill the same Address fields. ToAddresses runs the AddressDto overload
 * over a sequence, and ToDto maps an Address back to an AddressDto. Address.DisplayAddress and
 * Address.Alias read their text through FullAddress and AliasAddress.
 */
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Core.Services.Response;
using System.Collections.Generic;
using System.Linq;

namespace AppShopingCart.Core.Extensions
{
    public static class AddressExtensions
    {
        /// <summary>
        /// Null parts concatenate as empty strings, so the separators always appear. Address1
        /// "Calle 5", Address2 "Apt 2", State "Norte" and Sector "Centro" give "Calle 5 Apt 2,
        /// Norte Centro", and a null address gives " ,  ".
        /// </summary>
        public static string FullAddress(this Address address) => address?.Address1 + " " + address?.Address2 + ", " + address?.State + " " + address?.Sector;

        public static string AliasAddress(this Address address) => address?.Tag?.ToTitle() + ", " + address?.Sector;

        /// <summary>
        /// A null DTO yields null instead of throwing, while IsDefault and Coverage arrive in DTO
        /// form and go through ToBool.
        /// </summary>
        public static Address ToAddress(this AddressDto dto)
        {
            if (dto == null) return null;
            return new Address
            {
                Tag = dto.Tag,
                Address1 = dto.Address,
                Address2 = dto.Address2,
                IsDefault = dto.IsDefault.ToBool(),
                Longitude = dto.Longitude,
                Latitude = dto.Latitude,
                State = dto.State,
                Sector = dto.Sector,
                Location = dto.Location,
                ShipppingCost = dto.ShipppingCost,
                AddressId = dto.AddressId,
                LocationId = dto.LocationId,
                SectorId = dto.SectorId,
                StateId = dto.StateId,
                Coverage = dto.Coverage.ToBool(),
            };
        }

        /// <summary>
        /// ToArray runs every mapping at once, so the result is a fixed snapshot. A null element
        /// maps to a null Address.
        /// </summary>
        public static IEnumerable<Address> ToAddresses(this IEnumerable<AddressDto> dto)
        {
            return dto.Safe().Select(a => a.ToAddress()).ToArray();
        }

        /// <summary>
        /// This overload fills the same fields as the AddressDto one but has no null guard, so a
        /// null dto throws NullReferenceException on the first property read.
        /// </summary>
        public static Address ToAddress(this ShippingRateAddressDto dto)
        {
            return new Address
            {
                Tag = dto.Tag,
                Address1 = dto.Address,
                Address2 = dto.Address2,
                IsDefault = dto.IsDefault.ToBool(),
                Longitude = dto.Longitude,
                Latitude = dto.Latitude,
                State = dto.State,
                Sector = dto.Sector,
                Location = dto.Location,
                ShipppingCost = dto.ShipppingCost,
                AddressId = dto.AddressId,
                LocationId = dto.LocationId,
                SectorId = dto.SectorId,
                StateId = dto.StateId,
                Coverage = dto.Coverage.ToBool()
            };
        }

        /// <summary>
        /// IsDefault is written as the string "1" or "0". A null item throws NullReferenceException
        /// on the first property read.
        /// </summary>
        public static AddressDto ToDto(this Address item)
        {
            return new AddressDto
            {
                AddressId = item.AddressId,
                Address = item.Address1,
                Address2 = item.Address2,
                IsDefault = item.IsDefault ? "1" : "0",
                Latitude = item.Latitude,
                State = item.State,
                StateId = item.StateId,
                Sector = item.Sector,
                SectorId = item.SectorId,
                Location = item.Location,
                Longitude = item.Longitude,
                ShipppingCost = item.ShipppingCost,
                Tag = item.Tag
            };
        }
    }
}
