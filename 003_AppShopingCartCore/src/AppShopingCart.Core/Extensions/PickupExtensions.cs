/*
 * Builds display strings for a Pickup, a full name and a tag-suffixed alias, and maps a PickupDto
 * into the Pickup model, taking Id from PickupId and Phone from the lower-case phone property.
 */
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Services.Dto;
using System;

namespace AppShopingCart.Core.Extensions
{
    public static class PickupExtensions
    {
        public static string FullName(this Pickup pickup)
        {
            // Each ?. short-circuits its half, so a null pickup gives null + " " + null, which C#
            // concatenates to a single space.
            return pickup?.Name.ToTitle() + " " + pickup?.LastName.ToTitle();
        }
        public static string Alias(this Pickup pickup)
        {
            // Appends the upper-cased Tag in parentheses: Tag "vip" gives FullName + " (VIP)". A
            // null Tag leaves empty parentheses, and a null pickup yields " ()".
            return pickup?.FullName() + " (" + pickup?.Tag?.ToUpper() + ")";
        }
        public static Pickup ToPickup(this PickupDto dto)
        {
            return new Pickup
            {
                Tag = dto.Tag,
                Name = dto.Name,
                LastName = dto.LastName,
                DocumentTypeId = dto.DocumentTypeId,
                DocumentType = dto.DocumentType,
                Document = dto.Document,
                Phone = dto.phone,
                Id = dto.PickupId
            };
        }

        public static PickupDto ToDto(this Pickup item)
        {
            return new PickupDto
            {
                Tag = item.Tag,
            };
        }
    }
}
