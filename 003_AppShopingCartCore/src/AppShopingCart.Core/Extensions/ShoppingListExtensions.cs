/*
 * Maps shopping-list DTOs and list-item responses onto model objects by copying fields one to one.
 */
using AppShopingCart.Core.Models.List;
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Core.Services.Response;

namespace AppShopingCart.Core.Extensions
{
    public static class ShoppingListExtensions
    {
        public static ShoppingLists ToShoppingList(this ShoppingListDto dto)
        {
            return new ShoppingLists
            {
                Amount = dto.Amount,
                Id = dto.Id,
                ItemCount = dto.ItemCount,
                Name = dto.Name
            };
        }

        /// <summary>
        /// Overloads the DTO mapper's name, reading list fields from the nested ShoppingList, so a
        /// null ShoppingList throws, and converting Products through ToProducts with the response's
        /// BaseUrl.
        /// </summary>
        public static ShoppingListProduct ToShoppingList(this MyListItemsResponse dto)
        {
            return new ShoppingListProduct
            {
                Amount = dto.ShoppingList.Amount,
                Id = dto.ShoppingList.Id,
                ItemCount = dto.ShoppingList.ItemCount,
                Name = dto.ShoppingList.Name,
                Products = dto.Products.ToProducts(dto.BaseUrl)
            };
        }
    }
}
