/*
 * Maps cart line DTOs returned by the services layer into CartItem models, either one item or a
 * whole list, combining each thumbnail path with a base image URL. The list form runs its input
 * through Safe and materializes it with ToList. A null DTO maps to a null item.
 */
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Core.Models.Cart;
using System.Collections.Generic;
using System.Linq;
using System;

namespace AppShopingCart.Core.Extensions
{
    public static class CartItemExtensions
    {
        public static CartItem ToCartItem(this CartItemDto dto, string baseImageUrl)
        {
            if (dto == null) return null;
            // Name comes from the DTO's Product field and IsValid from Visible. AllowAction is set
            // by comparing DistributionId with 1, and the same DistributionId is also kept in
            // distributionId.
            return new CartItem
            {
                ProductId = dto.productId,
                CartId = dto.CartId,
                Name = dto.Product?.ToTitle(), // Don't change
                Catalog = dto.Catalog,
                CategoryId = dto.Category,
                Category = dto.Category,
                Description = dto.Description, // Don't change
                ImageUrl = baseImageUrl.ConcatUri(dto.Thumbs),
                IsOfferAvailable = dto.AvailableOrder.ToBool(),
                Minimum = dto.Minimum,
                Price = dto.Price,
                RegularPrice = dto.RegularPrice,
                InCart = dto.InCart,
                Especially = dto.Especially.ToBool(),
                Notes = dto.Notes,
                NotReplace = dto.NotReplace.ToBool(),
                distributionId = dto.DistributionId,
                AllowAction = dto.DistributionId.Equals(1),
                ProductTypeStep = dto.ProductTypeStep,
                ProductTypeDecimal = dto.ProductTypeDecimal,
                ProductTypeId = dto.ProductTypeId,
                IsValid = dto.Visible.ToBool(),
                Distribution = dto.Distribution,
                ProductType = dto.ProductType
            };

        }

        public static IEnumerable<CartItem> ToCartItems(this IEnumerable<CartItemDto> CartItemDtos, string baseImageUrl)
        {
            // Null elements in the input yield null entries, since ToCartItem returns null for
            // them.
            return CartItemDtos.Safe().Select(a => a.ToCartItem(baseImageUrl)).ToList();
        }
    }
}
