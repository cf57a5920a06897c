/*
 * Carries one shopping list with its products and the base image URL; ShoppingList is a single
 * object here, unlike the array in MyListsResponse.
 */
using Newtonsoft.Json;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Services.Response
{
    public class MyListItemsResponse : BaseResponse
    {
        [JsonProperty("base_img")]
        public string BaseUrl { get; set; }

        [JsonProperty("list")]
        public ShoppingListDto ShoppingList { get; set; }

        [JsonProperty("items")]
        public ProductDto[] Products { get; set; }
    }
}
