/*
 * Drives the screen that pays a list of cash recipients with a stored card. Navigation supplies
 * the recipients: they are kept as a read-only snapshot and mirrored into Items, and Total is set
 * to the sum of their amounts. LoadOnceAsync fetches the saved payment form from the cart service
 * and fills the card display fields. A card pushed through Kart.CheckoutCreditCart also overwrites
 * those fields. CompleteOrderCommand builds one payment request from the snapshot, the fetched
 * payment info, the selected card id and the entered CVV, and publishes OrderPaidSuccessfully on
 * the bus when a transaction code comes back.
 */
using System;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Services;
using AppShopingCart.Core.Services.Request;
using AppShopingCart.Messages;
using AppShopingCart.Resources;
using AppShopingCart.Utils;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Threading;
using AppShopingCart.Core.Models;

namespace AppShopingCart.Views.Cash
{
    public class CashCheckoutViewModel : BaseViewModel
    {
        /// <summary>
        /// Set only by LoadOnceAsync; if that call yields null, the request's form payment type and
        /// id are sent as null.
        /// </summary>
        private CashCartFormPayment _paymentInfo;

        [Reactive] public string LoadingMessage { get; set; }
        [Reactive] public decimal Discount { get; private set; }
        [Reactive] public decimal Tax { get; private set; }
        [Reactive] public decimal Total { get; private set; }

        [Reactive] public string CreditCardCVV { get; set; }

        [Reactive] public string FormPayment { get; set; }
        [Reactive] public decimal CreditCardConfirmAmount { get; set; }

        [Reactive] public string CreditCardDisplayNumber { get; set; }

        [Reactive] public string CreditCardDisplayExpiration { get; set; }

        [Reactive] public string CreditCardDisplayType { get; set; }

        /// <summary>
        /// Holds whichever card id was written last, from the saved payment form or from the Kart
        /// stream, and is sent as cc_keyid.
        /// </summary>
        public string SelectedCreditCardId { get; private set; }

        public ReactiveCommand<Unit, Unit> CompleteOrderCommand { get; private set; }

        public CustomObservableCollection<CashRecipientObject> Items { get; set; } =
            new CustomObservableCollection<CashRecipientObject>();

        /// <summary>
        /// Passed to InvoiceDto on every order, alongside an always-empty BusinessName.
        /// </summary>
        private const string _defaultDgii_cf_if = "02";


        private readonly ICartService _cartService;

        /// <summary>
        /// The request is built from this list, not from the Items display objects.
        /// </summary>
        private IReadOnlyList<CashRecipient> _cashRecipients = new List<CashRecipient>(0);


        public CashCheckoutViewModel(ICartService cartService)
        {
            CompleteOrderCommand = ReactiveCommand.CreateFromTask(CompleteOrderTask);
            _cartService = cartService;
            // Null cards are filtered out, and each non-null card replaces all display fields.
            // Whether this or LoadOnceAsync runs last decides which card is shown and paid with.
            Kart.CheckoutCreditCart.Where(a => a != null).Subscribe(cc =>
            {
                SelectedCreditCardId = cc.Id;
                CreditCardDisplayNumber = cc.Number;
                CreditCardDisplayExpiration = "Vence  " + cc.Expiration;
                CreditCardDisplayType = $"icon_cc_{cc.Type}.png";
                Kart.ClearCreditCart();
            });
        }

        protected override void OnNavigatedTo(Parameters parameters)
        {
            Items.Clear();
            // An empty list is given as the fallback for a missing "CashRecipients" entry, which
            // yields Total 0 and no Items.
            var cashRecipients = ParametersHelper.Get<IList<CashRecipient>>(parameters, "CashRecipients", new List<CashRecipient>(0));

            // Copying detaches the snapshot from the list object held in the navigation
            // parameters.
            _cashRecipients = new List<CashRecipient>(cashRecipients).AsReadOnly();

            // Amounts of 100 and 250.50 give a Total of 350.50, which the request later carries
            // unchanged.
            Total = cashRecipients.Sum(a => a.Amount);
            Items.AddRange(cashRecipients
                .Select(a => CashRecipientObject.From(a))
                .ToArray());
        }

        public override async Task LoadOnceAsync()
        {
            var cardPayment =
                await this.DoRun(() => _cartService.GetCashCartFormPayment(CancellationToken.None));

            // A null result leaves the display fields and _paymentInfo as they were.
            if (cardPayment != null)
            {
                _paymentInfo = cardPayment;
                SelectedCreditCardId = cardPayment.CcId;
                FormPayment = cardPayment.Formpayment;
                CreditCardDisplayNumber = cardPayment.CcMask;
                CreditCardDisplayExpiration = "Vence  " + cardPayment.CcExp;
                CreditCardDisplayType = $"icon_cc_{cardPayment.CcType}.png";
            }
        }

        private async Task CompleteOrderTask(CancellationToken ct)
        {
            try
            {
                LoadingMessage = AppResources.payment_loading_message;

                var request = new CashOrderPaymentRequest
                {
                    Recipients = _cashRecipients
                        .Select(a => new CashRecipientsDto(a))
                        .ToArray(),
                    FormPaymentType = _paymentInfo?.FpFormat,
                    FormPaymentId = _paymentInfo?.FormpaymentId,
                    Total = Total,
                    CreditCard = new CheckoutCreditCard
                    {
                        cc_keyid = SelectedCreditCardId,
                        cc_cvv = CreditCardCVV.Encoded(),
                    },
                    Invoice = new InvoiceDto(_defaultDgii_cf_if)
                    {
                        BusinessName = string.Empty,
                        DocumentTypeId = "c0ab48db16ee47729fd8d2bdd53d2530"
                    }
                };

                var response = await this.DoRun(() => _cartService.CompleteQuanemexCashOrder(request, ct));

                // An empty or null transaction code publishes nothing and shows no message.
                if (!string.IsNullOrEmpty(response.TransactionCode))
                {
                    this.SendToBus(this, new OrderPaidSuccessfully(response.TransactionCode));
                }
            }
            catch (Exception e)
            {
                // Any exception thrown while building or sending the request ends here. It is
                // written to the console and a generic toast is shown, so the command completes
                // without faulting.
                Console.WriteLine(e);
                Dialog.ShowToast(AppResources.error_msj);
            }
        }
    }
}
