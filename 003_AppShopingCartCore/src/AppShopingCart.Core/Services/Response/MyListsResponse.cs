/*
 * Here "balance" is a plain decimal, not an object as in other responses, and it sits alongside
 * the array of shopping lists.
 */
using Newtonsoft.Json;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Services.Response
{
    public class MyListsResponse : BaseResponse
    {
        [JsonProperty("balance")]
        public decimal Balance { get; set; }

        [JsonProperty("list")]
        public ShoppingListDto[] ShoppingList { get; set; }
    }
}
