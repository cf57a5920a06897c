/*
 * Converts between GenericItemDto and the GenericItem model in both directions, copying Id, Name,
 * Parent and Children field by field, and builds a display label from an item's name and its
 * parent.
 */
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Extensions
{
    public static class GenericItemExtensions
    {
        public static GenericItem ToItem(this GenericItemDto dto)
        {
            return new GenericItem
            {
                Id = dto.Id,
                Children = dto.Children,
                Parent = dto.Parent,
                Name = dto.Name
            };
        }

        public static GenericItemDto ToDto(this GenericItem data)
        {
            return new GenericItemDto
            {
                Id = data.Id,
                Parent = data.Parent,
                Children = data.Children,
                Name = data.Name
            };
        }

        public static string DisplayName(this GenericItem data)
        {
            // A null, empty or whitespace Parent gives just the name; otherwise Name "Milk" with
            // Parent "Dairy" gives "Milk, (Dairy)".
            if (string.IsNullOrWhiteSpace(data.Parent))
                return $"{data.Name}";
            else
                return $"{data.Name}, ({data.Parent})";
        }
    }
}
