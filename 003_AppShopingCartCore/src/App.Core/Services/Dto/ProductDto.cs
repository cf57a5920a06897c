/*
 * Maps a catalog product from JSON, sharing most keys with CartItemDto but adding "productid" and
 * "favorite". Price, RegularPrice, InCart and Minimum are decimals, while ProductTypeDecimal and
 * ProductTypeStep stay strings here, although CartItemDto reads the same keys as numbers.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class ProductDto
	{
		[JsonProperty("productid")]
		public string ProductId { get; set; }

		[JsonProperty("thumbs")]
		public string Thumbs { get; set; }

		[JsonProperty("name")]
		public string Name { get; set; }

		[JsonProperty("description")]
		public string Description { get; set; }

		[JsonProperty("category")]
		public string Category { get; set; }

		[JsonProperty("categorieid")]
		public string CategoryId { get; set; }

		[JsonProperty("price")]
		public decimal Price { get; set; }

		[JsonProperty("regular_price")]
		public decimal RegularPrice { get; set; }

		[JsonProperty("especially")]
		public string Especially { get; set; }

		[JsonProperty("available_order")]
		public string AvailableOrder { get; set; }

		[JsonProperty("visible")]
		public string IsVisible { get; set; }

		[JsonProperty("in_cart")]
		public decimal InCart { get; set; }

		[JsonProperty("cartid")]
		public string CartId { get; set; }

		[JsonProperty("minimum")]
		public decimal Minimum { get; set; }

		/// <summary>
		/// The key is "producttypeId"; Newtonsoft.Json falls back to a case-insensitive match when
		/// reading, so "producttypeid" also fills it, but writing emits this exact casing.
		/// </summary>
		[JsonProperty("producttypeId")]
		public int ProductTypeId { get; set; }

		[JsonProperty("producttype_decimal")]
		public string ProductTypeDecimal { get; set; }

		[JsonProperty("producttype_step")]
		public string ProductTypeStep { get; set; }

		[JsonProperty("favorite")]
		public string IsFavorite { get; set; }
	}
}
