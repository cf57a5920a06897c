/*
 * Builds the JSON body for paying an order from a saved card, a list of recipients, the payment
 * form type and id, invoice data and a decimal total. Each recipient is a CashRecipientsDto, which
 * is either created empty for the serializer or copied field by field from a CashRecipient model.
 * The copy maps model names onto the snake_case keys the JSON uses.
 */
using AppShopingCart.Core.Models;
using Newtonsoft.Json;

namespace AppShopingCart.Core.Services.Request
{
    public class CashOrderPaymentRequest
    {
       [JsonProperty("cc")]
       public CheckoutCreditCard CreditCard { get; set; }

       /// <summary>
       /// Sent under "details", and each element carries its own amount next to the overall total.
       /// </summary>
       [JsonProperty("details")]
       public CashRecipientsDto[] Recipients { get; set; }

       [JsonProperty("formpayment")]
       public string FormPaymentType { get; set; }
       [JsonProperty("formpaymentid")]
       public string FormPaymentId { get; set; }

       [JsonProperty("invoice")]
       public InvoiceDto Invoice { get; set; }

       [JsonProperty("total")]
       public decimal Total { get; set; }
    }

    public class CashRecipientsDto
    {
        [JsonProperty("add_fav")]
        public bool AddFavorite { get; set; }

        [JsonProperty("amount")]
        public decimal Amount { get; set; }

        [JsonProperty("document")]
        public string DocumentNo { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("first_name")]
        
        public string FirstName { get; set; }

        [JsonProperty("last_name")]
        
        public string LastName { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }
        /// <summary>
        /// The parameterless constructor lets Newtonsoft create an instance and then fill it from
        /// the JSON.
        /// </summary>
        public CashRecipientsDto()
        {
            
        }

        /// <summary>
        /// Copies from the model: IsFavorite becomes add_fav, PersonalDocument becomes document and
        /// MobileNumber becomes phone.
        /// </summary>
        public CashRecipientsDto(CashRecipient recipient)
        {
            AddFavorite = recipient.IsFavorite;
            Amount = recipient.Amount;
            DocumentNo = recipient.PersonalDocument;
            Email = recipient.Email;
            FirstName = recipient.Name;
            LastName = recipient.Name;
            Message = recipient.Message;
            Phone = recipient.MobileNumber;
        }
    }
}
