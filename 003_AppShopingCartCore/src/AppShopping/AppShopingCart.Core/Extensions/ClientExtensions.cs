/*
 * Converts client and profile data between service DTOs and the account models, and formats
 * display strings for a client. The DTO mappings copy fields by name with a few renames and type
 * conversions. Fields absent on either side stay at their defaults, so a round trip through
 * ToClient and ToDto can lose data.
 */
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Services.Dto;

namespace AppShopingCart.Core.Extensions
{
    public static class ClientExtensions
    {
        /// <summary>
        /// Null-conditional access means a null client or a null name part concatenates as empty
        /// text. First "First", Last "Last" and Username "user" give "First Last,(user)". A null
        /// client gives " ,()".
        /// </summary>
        public static string FullClient(this Clients clt)
        {
            return clt?.Firstname + " " + clt?.Lastname + ",(" + clt?.Username + ")";
        }
        public static string FullName(this Clients clt)
        {
            return clt?.Firstname + " " + clt?.Lastname;
        }
        /// <summary>
        /// DocumentTypeId is converted with ToString. GenderId, StateId, SectorId and the Dob parts
        /// are not read, so ToDto on the result sends them as defaults.
        /// </summary>
        public static Clients ToClient(this ClientDto dto)
        {
            return new Clients
            {
                Username = dto.Username,
                Firstname = dto.Firstname,
                Lastname = dto.Lastname,
                Mobile = dto.Mobile,
                Phone = dto.Phone,
                Gender = dto.Gender,
                CfId = dto.CfId,
                DocumentTypeId = dto.DocumentTypeId.ToString(),
                Document = dto.Document,
            };
        }

        /// <summary>
        /// Copies more fields than ToClient sets, including GenderId, the location ids and the
        /// three date-of-birth parts. Values never filled on the Clients instance are sent as their
        /// defaults.
        /// </summary>
        public static ClientDto ToDto(this Clients item)
        {
            return new ClientDto
            {
                Username = item.Username,
                Firstname = item.Firstname,
                Lastname = item.Lastname,
                Mobile = item.Mobile,
                Phone = item.Phone,
                Gender = item.Gender,
                GenderId =item.GenderId,
                CfId = item.CfId,
                DocumentTypeId = item.DocumentTypeId,
                Document = item.Document,
                StateId = item.StateId,
                SectorId = item.SectorId,
                DobDay = item.DobDay,
                DobMonth = item.DobMonth,
                DobYear = item.DobYear
            };
        }

        /// <summary>
        /// Unlike the ClientDto mapping, this one carries Password, Dob and BusinessName. The
        /// descriptive DocumentTypeDesc is stored as DocumentType.
        /// </summary>
        public static Clients ToClient(this Profile dto)
        {
            return new Clients
            {
                Username = dto.Username,
                Password = dto.Password,
                Firstname = dto.Firstname,
                Lastname = dto.Lastname,
                Mobile = dto.Mobile,
                Phone = dto.Phone,
                Gender = dto.Gender,
                Dob = dto.Dob,
                CfId = dto.CfId,
                DocumentTypeId = dto.DocumentTypeId,
                DocumentType = dto.DocumentTypeDesc,
                CFDesc = dto.CFDesc,
                Document = dto.Document,
                BusinessName = dto.BusinessName,
            };
        }

        /// <summary>
        /// The names are crossed: the model's Gender takes the DTO's GenderId, and GenderDesc takes
        /// its Gender text. DocumentTypeId is converted with ToString.
        /// </summary>
        public static Profile ToProfile(this ProfileDto dto)
        {
            return new Profile
            {
                Username = dto.Username,
                Firstname = dto.Firstname,
                Lastname = dto.Lastname,
                Phone = dto.Phone,
                Mobile = dto.Mobile,
                Gender = dto.GenderId,
                GenderDesc = dto.Gender,
                CFDesc = dto.CFDesc,
                CfId = dto.CfId,
                DocumentTypeDesc = dto.DocumentType,
                DocumentTypeId = dto.DocumentTypeId.ToString(),
                Document = dto.Document,
                BusinessName = dto.BusinessName,
                OrderQuantity = dto.OrderQuantity,
                OrderLastDate = dto.OrderLastDate,
                Balance = dto.Balance,
                LoyaltyId = dto.LoyaltyId,
                Dob = dto.Dob,
            };
        }

        /// <summary>
        /// Copies the old password and both new password fields unchanged; this mapping does not
        /// check that the two new entries match.
        /// </summary>
        public static PasswordDto ToDto(this Password item)
        {
            return new PasswordDto
            {
                NewPassword = item.NewPassword,
                NewPasswordConfirm = item.NewPasswordConfirm,
                OldPassword = item.OldPassword,

            };
        }
    }
}
