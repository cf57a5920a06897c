/*
 * Collects a cash recipient's details from bound form fields, validates them, and keeps a list of
 * the recipients accepted so far. The add-to-cart command does this work: it builds a
 * CashRecipient from the current form values and shows an alert if validation fails. Otherwise it
 * appends the recipient, rebuilds the display list Items from all recipients, and empties the
 * form. HasRecipients follows the recipient count.
 */
using FluentValidation.Results;
using ReactiveUI.Fody.Helpers;
using ReactiveUI;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppShopingCart.Core.Models;
using AppShopingCart.ViewModels;
using AppShopingCart.Validators;

namespace AppShopingCart.Views.Cash
{
    public partial class QuanemexCashPage : ContentPage
    {
    }

    public class QuanemexCashViewModel : BaseViewModel
    {
        public QuanemexCashViewModel()
        {
            CashRecipients = new CustomObservableCollection<CashRecipient>();
            Items = new CustomObservableCollection<CashRecipientObject>();

            AddToCartCommand = ReactiveCommand.CreateFromTask(AddToCartTask);

            // HasRecipients is true once CashRecipients.Count is above zero, so a count of 1 gives
            // true and 0 gives false.
            this.WhenAnyValue(a => a.CashRecipients.Count)
                .Select(a => a > 0)
                .ToProperty(this, x => x.HasRecipients, out hasRecipients);
        }

        [Reactive] public string PersonalDocument { get; set; }
        [Reactive] public string Name { get; set; }
        [Reactive] public string LastName { get; set; }
        [Reactive] public string MobileNumber { get; set; }
        [Reactive] public string Email { get; set; }
        [Reactive] public string Amount { get; set; }
        [Reactive] public string Message { get; set; }
        [Reactive] public bool IsFavorite { get; set; }
        [Reactive] public CustomObservableCollection<CashRecipient> CashRecipients { get; set; }
        [Reactive] public CustomObservableCollection<CashRecipientObject> Items { get; set; }

        /// <summary>
        /// The add to cart command
        /// </summary>
        public ReactiveCommand<Unit, Unit> AddToCartCommand { get; set; }
        /// <summary>
        /// The go to cart command
        /// </summary>
        public ReactiveCommand<Unit, Unit> GoToCartCommand { get; set; }

        readonly ObservableAsPropertyHelper<bool> hasRecipients;
        /// <summary>
        /// Gets a value indicating whether this instance has recipients.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has recipients; otherwise, <c>false</c>.
        /// </value>
        public bool HasRecipients => hasRecipients.Value;

        private async Task AddToCartTask()
        {
            // The TryParse result is ignored, so empty or unreadable text leaves amount at 0 and
            // the validator decides whether that passes. Parsing uses the current culture.
            decimal.TryParse(Amount, out var amount);

            var recipient = new CashRecipient
            {
                PersonalDocument = PersonalDocument,
                Name = Name,
                LastName = LastName,
                MobileNumber = MobileNumber,
                Email = Email,
                Amount = amount,
                Message = Message,
                IsFavorite = IsFavorite
            };

            var validator = new CashRecipientValidator();
            var validationResult = validator.Validate(recipient);

            if (!validationResult.IsValid)
            {
                // Required() turns the validation errors into the alert text. Returning here means
                // nothing is added and the entered values stay in the form for correction.
                await Dialog.ShowAlertAsync("Campos Requeridos", validationResult.Errors.Required());
                return;
            }

            CashRecipients.Add(recipient);

            // Items is rebuilt in full from CashRecipients rather than appended to, so both lists
            // keep the same order and length; after a third valid addition, Items holds three
            // converted entries.
            Items.Clear();
            Items.AddRange(CashRecipients.Select(a => CashRecipientObject.From(a)).ToArray());

            // The form is cleared only after a recipient has been added.
            ClearForm();
        }

        /// <summary>
        /// Resets every text field to empty and IsFavorite to false, leaving CashRecipients and
        /// Items as they are.
        /// </summary>
        void ClearForm()
        {
            PersonalDocument = string.Empty;
            Name = string.Empty;
            LastName = string.Empty;
            MobileNumber = string.Empty;
            Email = string.Empty;
            Amount = string.Empty;
            Message = string.Empty;
            IsFavorite = false;
        }
    }
}
