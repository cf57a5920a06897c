/*
 * Maps CategoryDto objects into Category models, singly or as a list. A null input gives a null
 * category or an empty list.
 */
using AppShopingCart.Core.Models.Product;
using AppShopingCart.Core.Services.Dto;
using System.Collections.Generic;
using System.Linq;

namespace AppShopingCart.Core.Extensions
{
    public static class CategoryDtoExtension
    {
        public static Category ToCategory(this CategoryDto categoryDto)
        {
            if (categoryDto == null) return null;
            // CategorieId feeds CategoryId, and ItemCount falls back to its type's default value
            // when the DTO carries none.
            return new Category
            {
                Name = categoryDto.Name,
                ImageUrl = categoryDto.ImageUrl,
                CategoryId = categoryDto.CategorieId,
                ItemCount = categoryDto.ItemCount.GetValueOrDefault()
            };
        }

        public static IEnumerable<Category> ToCategories(this IEnumerable<CategoryDto> categoriesDto)
        {
            return categoriesDto.Safe().Select(a => a.ToCategory()).ToList();
        }
    }
}
