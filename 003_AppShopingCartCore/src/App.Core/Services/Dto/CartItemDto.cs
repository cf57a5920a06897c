/*
 * Maps one cart line from the server's JSON onto typed properties through Newtonsoft.Json. Each
 * JsonProperty attribute fixes the key used on the wire, so renaming a C# property leaves the JSON
 * unchanged, while editing an attribute string changes both reading and writing. Prices and
 * quantities are decimals, and flags such as Especially, AvailableOrder, NotReplace and Visible
 * stay raw strings with no conversion.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class CartItemDto
	{
		[JsonProperty("thumbs")]
		public string Thumbs { get; set; }

		[JsonProperty("catalog")]
		public string Catalog { get; set; }

		/// <summary>
		/// The "name" key fills Product, not a property called Name.
		/// </summary>
		[JsonProperty("name")]
		public string Product { get; set; }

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

		/// <summary>
		/// Decimal value types default to 0 when the key is missing, and Newtonsoft.Json throws on
		/// a JSON null for them.
		/// </summary>
		[JsonProperty("in_cart")]
		public decimal InCart { get; set; }

		[JsonProperty("minimum")]
		public decimal Minimum { get; set; }

		[JsonProperty("producttypeid")]
		public int ProductTypeId { get; set; }

		[JsonProperty("producttype_step")]
		public decimal ProductTypeStep { get; set; }

		[JsonProperty("cartid")]
		public string CartId { get; set; }

		[JsonProperty("productId")]
		public string productId { get; set; }

		[JsonProperty("not_replace")]
		public string NotReplace { get; set; }

		[JsonProperty("comment")]
		public string Notes { get; set; }

		[JsonProperty("distributionId")]
		public int DistributionId { get; set; }
		
		[JsonProperty("distribution")]
		public string Distribution { get; set; }

		[JsonProperty("producttype_decimal")]
		public int ProductTypeDecimal { get; set; }

		[JsonProperty("visible")]
		public string Visible { get; set; }

		[JsonProperty("producttype")]
		public string ProductType { get; set; }
	}
}
