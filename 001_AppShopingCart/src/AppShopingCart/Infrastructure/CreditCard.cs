// The card page's view model and the card-number helpers it and the card lists use.
using System.Linq;
using System.Reactive;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Services;
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Shop;
using AppShopingCart.Validators;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Xamarin.Forms;

namespace AppShopingCart.Helpers
{
    public enum CardType
    {
        Unknown,
        Visa,
        MasterCard,
        Amex,
        Discover
    }

    public static class CreditCardHelper
    {
        /// <summary>
        /// Strips non-digits, then tests prefixes in order: 4 Visa; 34 or 37 Amex; 6011 or 65
        /// Discover; 51 to 55 or any leading 2 MasterCard. "4111 1111" gives Visa; null, empty, or
        /// a lone "5" gives Unknown, since the MasterCard test needs two digits.
        /// </summary>
        public static CardType GetCardType(string number)
        {
            var digits = new string((number ?? string.Empty).Where(char.IsDigit).ToArray());
            if (digits.StartsWith("4")) return CardType.Visa;
            if (digits.StartsWith("34") || digits.StartsWith("37")) return CardType.Amex;
            if (digits.StartsWith("6011") || digits.StartsWith("65")) return CardType.Discover;
            if (digits.Length > 1 && (digits[0] == '5' && digits[1] >= '1' && digits[1] <= '5' || digits[0] == '2')) return CardType.MasterCard;
            return CardType.Unknown;
        }
    }

    public static class IconExtention
    {
        public enum FontAwesomeType
        {
            brand,
            solid,
            regular
        }

        public static string GetIconFontFamily(FontAwesomeType type)
        {
            // Brand maps to "FontAwesomeBrand", solid to the solid family, and regular or any
            // other value to "Font Awesome 5 Free".
            return type == FontAwesomeType.brand ? "FontAwesomeBrand" : type == FontAwesomeType.solid ? "Font Awesome 5 Free Solid" : "Font Awesome 5 Free";
        }
    }
}

namespace AppShopingCart.Views.Account
{
    /// <summary>A text field of the card form (the page writes Entry.Text).</summary>
    public class CardField : ReactiveObject
    {
        /// <summary>
        /// Returns the same object, so a binding through Entry.Text reads and writes the Text that
        /// SaveTask uses.
        /// </summary>
        public CardField Entry => this;

        [Reactive] public string Text { get; set; }
    }

    public class CardLogo : ReactiveObject
    {
        [Reactive] public ImageSource Source { get; set; }
    }

    /// <summary>Adds a card, or edits the name and expiry of a saved one.</summary>
    public class CreditCardViewModel : BaseViewModel
    {
        readonly IAccountService _accountService;

        /// <summary>
        /// When set, SaveTask edits this saved card instead of registering a new one.
        /// </summary>
        [Reactive] public CreditCardItemObject CreditCardObject { get; set; }
        [Reactive] public bool EntryEnable { get; set; } = true;
        public CardLogo LogoCreditCard { get; } = new CardLogo();
        public CardField Number { get; } = new CardField();
        public CardField Name { get; } = new CardField();
        public CardField Valid { get; } = new CardField();
        public CardField Cvv { get; } = new CardField();
        public ReactiveCommand<Unit, Unit> SaveCommand { get; }

        public CreditCardViewModel(IAccountService accountService)
        {
            _accountService = accountService;
            ShowLoading = true;
            SaveCommand = ReactiveCommand.CreateFromTask(SaveTask);
        }

        async Task SaveTask(CancellationToken ct)
        {
            // Valid.Text is read as month/year: "11/34" gives month "11" and year "2034"; a
            // four-digit year is kept; text without '/' becomes the month with an empty year.
            var parts = (Valid.Text ?? string.Empty).Split('/');
            var month = parts[0].Trim();
            var year = parts.Length > 1 ? parts[1].Trim() : string.Empty;
            if (year.Length == 2)
                year = "20" + year;
            if (CreditCardObject != null)
            {
                // The edit path sends only the id, the name (as both Name and Owner) and the
                // expiry, and runs no validator.
                var dto = new CreditCardDto { Id = CreditCardObject.Id, Name = Name.Text, Owner = Name.Text, ExpirationMonth = month, ExpirationYear = year };
                var response = await DoRun(() => _accountService.UpdateCreditCard(dto, ct));
                // Only a non-null response shows the message and closes the modal.
                if (response != null)
                {
                    Dialog.ShowToast(response.Message);
                    await Application.Current.MainPage.Navigation.PopModalAsync();
                }
                return;
            }
            // Spaces are removed from the number before validation.
            var card = new CreditCard { Number = Number.Text?.Replace(" ", ""), Owner = Name.Text, CVV = Cvv.Text, ExpirationMonth = month, ExpirationYear = year, Register = true };
            var results = new CardValidator().Validate(card);
            if (!results.IsValid)
            {
                // Validation failures are shown in one alert, one distinct message a line, and
                // nothing is sent.
                await Dialog.ShowAlertAsync("Campos Requeridos", results.Errors.Required());
                return;
            }
            var saved = await DoRun(() => _accountService.RegisterCreditCart(card, ct));
            if (saved != null)
            {
                Dialog.ShowToast("Tarjeta guardada");
                await Application.Current.MainPage.Navigation.PopModalAsync();
            }
        }
    }
}
