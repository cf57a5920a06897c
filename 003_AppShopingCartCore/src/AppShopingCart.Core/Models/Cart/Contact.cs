/*
 * A contact model built only from a ContactDto, copying each of its fields one to one.
 */
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Models.Cart
{
    public class Contact
    {
        public string Id { get; set; }
        public string Tag { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string DocumentTypeId { get; set; }
        public string Document { get; set; }
        public int Default { get; set; }

        /// <summary>
        /// This is the only constructor, so every Contact starts from a dto. A null dto throws
        /// NullReferenceException.
        /// </summary>
        public Contact(ContactDto dto)
        {
            Id = dto.Id;
            Tag = dto.Tag;
            FirstName = dto.FirstName;
            LastName = dto.LastName;
            Phone = dto.Phone;
            Email = dto.Email;
            DocumentTypeId = dto.DocumentTypeId;
            Document = dto.Document;
            Default = dto.Default;
        }
    }
}
