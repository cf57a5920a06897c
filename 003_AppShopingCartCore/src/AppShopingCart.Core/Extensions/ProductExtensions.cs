/*
 * Maps product DTOs from the services layer into catalog models: single products, product lists,
 * spec groups with their nested specs, and picture pairs. Each list mapper first passes its input
 * through Safe, so a null sequence yields an empty list. Each then materializes the result with
 * ToList, so callers get a finished collection rather than a deferred query. Product image URLs
 * combine an optional base URL with the DTO's thumbnail path.
 */
using AppShopingCart.Core.Models.Product;
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Core.Services.Response;
using System.Collections.Generic;
using System.Linq;

namespace AppShopingCart.Core.Extensions
{
    public static class ProductExtensions
    {

        public static Product ToProduct(this ProductDto productDto, string baseImageUrl = null)
        {
            // A null DTO maps to null rather than throwing, so a null element passed through
            // ToProducts becomes a null entry in the result.
            if (productDto == null) return null;
            // The DTO's single Category value fills both CategoryId and Category, and the
            // AvailableOrder, IsVisible, Especially and IsFavorite values are turned into flags
            // through ToBool.
            return new Product
            {
                ProductId = productDto.ProductId,
                Name = productDto.Name?.ToTitle(), // Don't change
                CategoryId = productDto.Category,
                Category = productDto.Category,
                Description = productDto.Description, // Don't change
                ImageUrl = baseImageUrl.ConcatUri(productDto.Thumbs),
                IsOfferAvailable = productDto.AvailableOrder.ToBool(),
                IsVisible = productDto.IsVisible.ToBool(),
                Minimum = productDto.Minimum,
                Price = productDto.Price,
                ProductTypeId = productDto.ProductTypeId,
                RegularPrice = productDto.RegularPrice,
                InCart = productDto.InCart,
                CartId =productDto.CartId,
                Especially = productDto.Especially.ToBool(),
                IsFavorite = productDto.IsFavorite.ToBool(),
                ProductTypeDecimal = productDto.ProductTypeDecimal,
                ProductTypeStep = productDto.ProductTypeStep
            };
        }

        public static IEnumerable<Product> ToProducts(this IEnumerable<ProductDto> productDtos, string baseImageUrl = null)
        {
            return productDtos.Safe().Select(a => a.ToProduct(baseImageUrl)).ToList();
        }

        public static IEnumerable<SpecGroup> ToSpecGroup(this IEnumerable<ProductSpecDto> dto)
        {
            // Nested Items are mapped through ToSpec, whose Safe call turns a null Items list into
            // an empty Specs list. A null group element itself throws at a.Group.
            return dto.Safe().Select(a => new SpecGroup
            {
                Group = a.Group,
                Specs = a.Items.ToSpec()
            }).ToList();
           
        }

        public static IEnumerable<Spec> ToSpec(this IEnumerable<ProductSpecDetailsDto> dto)
        {
            return dto.Safe().Select(a => new Spec
            {
                Key = a.Spec,
                Type = a.Type,
                Value = a.Value
            }).ToList();

        }
        public static IEnumerable<Picture> ToPictures(this IEnumerable<ProductPicturesDto> productDtos)
        {
            return productDtos.Safe().Select(a => new Picture
            {
                Enlarged = a.Enlarged,
                Thumbnail = a.Thumbnail
            }).ToList();
        }

    }
}
