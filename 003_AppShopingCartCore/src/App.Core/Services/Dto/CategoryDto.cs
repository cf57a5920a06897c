/*
 * Reads a category entry; ItemCount is nullable, so a missing or null "no_children" leaves it null
 * rather than 0.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class CategoryDto
	{
		[JsonProperty("imagen")]
		public string ImageUrl { get; set; }

		[JsonProperty("name")]
		public string Name { get; set; }

		[JsonProperty("id")]
		public string CategorieId { get; set; }

		[JsonProperty("no_children")]
		public int? ItemCount { get; set; }
	}
}
