/*
 * Three view models for delivery choices, each built from a response DTO by a static Create
 * factory. ShippingRateAddress describes an address with its coverage and shipping type.
 * ZoneShippingRate is a selectable rate option. ShippingRate is a chosen rate with its payment
 * form, location, pickup and address. ZoneShippingRate.Create and ShippingRate.Create return null
 * for a null DTO, but ShippingRateAddress.Create does not check for null.
 */
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Services.Response;
using System;

namespace AppShopingCart.Core.Models.Cart
{
    public class ShippingRateAddress
    {
        public string AddressId { get; set; }
        public string Tag { get; set; }
        public string Address { get; set; }
        public string Address2 { get; set; }
        public bool Coverage { get; set; }
        public string Sector { get; set; }
        public string State { get; set; }
        public bool IsDefault { get; set; }
        public string ShippingType { get; set; }
        /// <summary>
        /// Uses the same layout as AddressExtensions.FullAddress: "Calle 5", "Apt 2", "Norte" and
        /// "Centro" give "Calle 5 Apt 2, Norte Centro", and null parts leave their separators in
        /// place.
        /// </summary>
        public string DisplayAddress => Address + " " + Address2 + ", " + State + " " + Sector;

        /// <summary>
        /// There is no null guard, so a null dto throws NullReferenceException, which
        /// CartShippingRate passes on for null array elements.
        /// </summary>
        public static ShippingRateAddress Create(ShippingRateAddressDto dto)
        {
            // ShippingType is trimmed, so " X " becomes "X", while a null value stays null through
            // the ?. operator.
            return new ShippingRateAddress
            {
                AddressId = dto.AddressId,
                Tag = dto.Tag,
                Address = dto.Address,
                Address2 = dto.Address2,
                Coverage = dto.Coverage.ToBool(),
                Sector = dto.Sector,
                State = dto.State,
                IsDefault = dto.IsDefault.ToBool(),
                ShippingType = dto.ShippingType?.Trim(),

            };
        }
    }

    public class ZoneShippingRate
    {
        public string ShippingRateId { get; set; }
        public string Name { get; set; }
        public string Icon { get; set; }
        public string Description { get; set; }
        public bool ByDefault { get; set; }

        /// <summary>
        /// Returns null for a null dto. The DTO's ShippingrateId fills ShippingRateId.
        /// </summary>
        public static ZoneShippingRate Create(ZoneShippingRateDto dto)
        {
            if (dto == null) return null;
            return new ZoneShippingRate
            {
                ShippingRateId = dto.ShippingrateId,
                Name = dto.Name,
                Icon = dto.Icon,
                Description = dto.Description,
                ByDefault = dto.ByDefault.ToBool()
            };
        }
    }

    public class ShippingRate
    {
        public string FormPaymentId { get; set; }
        public string ShippingrateId { get; set; }
        public string ShippingType { get; set; }
        public string ShippingRateName { get; set; }
        public string LocationId { get; set; }
        public string Location { get; set; }
        public string LocationAddress { get; set; }
        public string PickupId { get; set; }
        public string PickupTag { get; set; }
        public string PickupName { get; set; }
        public string AddressId { get; set; }
        public string AddressTag { get; set; }
        public string Sector { get; set; }
        public string Address { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Returns null for a null dto and otherwise copies fields one to one. The DTO's
        /// ShippingRate text goes into ShippingRateName, since C# does not allow a member to share
        /// its class's name.
        /// </summary>
        public static ShippingRate Create(ShippingRateDto dto)
        {
            if (dto == null) return null;
            return new ShippingRate
            {
                FormPaymentId = dto.FormPaymentId,
                ShippingrateId = dto.ShippingrateId,
                ShippingType = dto.ShippingType,
                ShippingRateName = dto.ShippingRate,
                LocationId = dto.LocationId,
                Location = dto.Location,
                LocationAddress = dto.LocationAddress,
                PickupId = dto.PickupId,
                PickupTag = dto.PickupTag,
                PickupName = dto.PickupName,
                AddressId = dto.AddressId,
                AddressTag = dto.AddressTag,
                Sector = dto.Sector,
                Address = dto.Address,
                Description = dto.Description,
            };
        }
    }
}
