/*
 * Client registration and profile data, all held as strings except the IsNew flag. Profile derives
 * from this class.
 */
namespace AppShopingCart.Core.Models.Account
{
    public class Clients
    {
        public bool IsNew { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string Mobile { get; set; }
        public string Phone { get; set; }
        public string Gender { get; set; }
        public string GenderId { get; set; }
        /// <summary>
        /// The birth date is kept whole in Dob and is also split into year, month and day strings,
        /// and nothing in this class keeps them in sync.
        /// </summary>
        public string Dob { get; set; }//Date
        public string DobYear { get; set; }
        public string DobMonth { get; set; }
        public string DobDay { get; set; }
        public string CfId { get; set; }
        public string DocumentTypeId { get; set; }
        public string DocumentType { get; set; }
        public string BusinessName { get; set; }
        public string CFDesc { get; set; }
        public string Document { get; set; }
        public string StateId { get; set; }
        public string SectorId { get; set; }

        /// <summary>
        /// A null part becomes empty, so a missing Lastname leaves a trailing space: Firstname "F"
        /// with a null Lastname gives "F ".
        /// </summary>
        public string FullName => Firstname + " " + Lastname;
    }
}
