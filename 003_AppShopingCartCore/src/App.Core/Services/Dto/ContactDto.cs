/*
 * Maps a contact entry from JSON; all fields are strings except Default, read from "by_default" as
 * an int.
 */
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Dto
{
    public class ContactDto
	{
		[JsonProperty("id")]
		public string Id { get; set; }

		[JsonProperty("tag")]
		public string Tag { get; set; }

		[JsonProperty("first_name")]
		public string FirstName { get; set; }

		[JsonProperty("last_name")]
		public string LastName { get; set; }

		[JsonProperty("phone")]
		public string Phone { get; set; }

		[JsonProperty("email")]
		public string Email { get; set; }

		[JsonProperty("document_type_id")]
		public string DocumentTypeId { get; set; }

		[JsonProperty("document")]
		public string Document { get; set; }

		/// <summary>
		/// As a non-nullable int, Default is 0 when "by_default" is absent, and a JSON null there
		/// makes Newtonsoft.Json throw.
		/// </summary>
		[JsonProperty("by_default")]
		public int Default { get; set; }
	}
}
