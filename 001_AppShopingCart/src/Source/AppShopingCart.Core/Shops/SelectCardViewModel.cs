/*
 * A view model for choosing or entering the payment card for the cart. On first load it fetches
 * the user's saved cards, marks the one whose id arrived as the "ccId" navigation parameter,
 * appends a "new" entry, and fills CreditCards. CreditCardSelectedCommand moves the single
 * IsSelected flag and keeps Id and SelectedCreditCard in step with it. Saving either validates and
 * registers the entered card or reuses the selected one, then hands the card to Kart and publishes
 * it through CreditCardSelected.
 */
using AppShopingCart.Base;
using AppShopingCart.Resources;
using AppShopingCart.Utils;
using AppShopingCart.Validators;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Models.Commons;
using AppShopingCart.Core.Services;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;

namespace AppShopingCart.Shop
{
    public class SelectCardViewModel : BaseViewModel
    {
        private readonly IAccountService _accountService;
        private readonly ICartService _cartService;
        /// <summary>
        /// Backs CreditCardSelected; SaveCreditCardTask pushes each card it saves or reuses.
        /// </summary>
        private Subject<CreditCard> _CreditCardSelectedSubject;

        [Reactive]
        public String CurrentAction { get; set ; }

        [Reactive]
        public String CardNumber { get; set; }

        [Reactive]
        public String Owner { get; set; }

        [Reactive]
        public ListBind YearSelectedItem { get; set; }

        [Reactive]
        public ListBind MonthSelectedItem { get; set; }

        [Reactive]
        public String CVV { get; set; }

        [Reactive]
        public CustomObservableCollection<CreditCardItemObject> CreditCards { get; set; }

        /// <summary>
        /// Id of the selected item. It is set from navigation, then by LoadTask, then by the
        /// selection command; "new" means the entry-form item.
        /// </summary>
        [Reactive]
        public String Id { get; set; }

        public ReactiveCommand<Unit, Unit> SaveCreditCardCommand { get; set; }

        public ReactiveCommand<Unit, Unit> LoadCommand { get; set; }

        public ReactiveCommand<CreditCardItemObject, Unit> CreditCardSelectedCommand { get; set; }

        [Reactive]
        public CreditCardItemObject SelectedCreditCard { get; set; }

        public IObservable<CreditCard> CreditCardSelected
        {
            get
            {
                // AsObservable hides the subject, so subscribers can listen but cannot push
                // values.
                return _CreditCardSelectedSubject.AsObservable();
            }
        }

        public SelectCardViewModel(IAccountService accountService, ICartService cartService)
        {
            _accountService = accountService;
            _cartService = cartService;
            _CreditCardSelectedSubject = new Subject<CreditCard>();
            CreditCards = new CustomObservableCollection<CreditCardItemObject>();
            SaveCreditCardCommand = ReactiveCommand.CreateFromTask(SaveCreditCardTask);
            LoadCommand = ReactiveCommand.CreateFromTask(LoadTask);
            CreditCardSelectedCommand = ReactiveCommand.Create<CreditCardItemObject>(CreditCardSelectedObservable);
        }

        protected override void OnNavigatedTo(Parameters parameters)
        {
            // Defaults to an empty string, so LoadTask skips preselecting a saved card.
            Id = parameters.Get<string>("ccId", "");
        }

        public override void LoadOnce()
        {
            base.LoadOnce();
            // The empty action runs on the main-thread scheduler, and its completion value
            // triggers LoadCommand from there.
            Observable.Start(() =>
            {
            }, RxApp.MainThreadScheduler).InvokeCommand(LoadCommand);
        }

        public override async Task OnAppearing()
        {
            await base.OnAppearing();
        }

        async Task LoadTask(CancellationToken ct)
        {
            try
            {
                var list = (await this.DoRun(() => _accountService.GetMySaveCards(ct)))
                                      .Select(c => new CreditCardItemObject(c))
                                      .ToList();

                if (!string.IsNullOrWhiteSpace(Id))
                {
                    var current = list.FirstOrDefault(a => a.Id.Equals(Id));
                    if (current != null)
                        current.IsSelected = true;
                }

                var isSelect = list.Any(a => a.IsSelected);

                list.Add(new CreditCardItemObject { Id = "new", IsSelected = !isSelect, DisplayName = AppResources.add_credit_default_entry });

                CreditCards.AddRange(list);

                Id = list.FirstOrDefault(a => a.IsSelected == true).Id;
                SelectedCreditCard = list.FirstOrDefault(a => a.IsSelected == true);
            }
            catch
            {
                // A failure fetching the cards is reported only by a toast.
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        async Task SaveCreditCardTask(CancellationToken ct)
        {
            var card = new CreditCard();
            // Relies on LoadTask having set SelectedCreditCard before the save command runs.
            if (SelectedCreditCard.Id.Equals("new"))
            {
                try
                {
                    CurrentAction = "Registrando tarjeta de crédito/debito";
                    card.Number = CardNumber?.Trim();
                    card.Owner = Owner;
                    card.Register = true;
                    card.CVV = CVV;
                    // Month and year items must be chosen before saving; their CODE values become
                    // the expiry fields checked by the validator.
                    card.ExpirationMonth = MonthSelectedItem.CODE;
                    card.ExpirationYear = YearSelectedItem.CODE;
                    card.addressId = "";

                    var validator = new CardValidator();

                    var results = validator.Validate(card);

                    // On invalid input the required-field errors are shown and nothing is
                    // registered or published.
                    if (!results.IsValid)
                    {
                        Dialog.ShowAlert("Campos Requerido", results.Errors.Required());
                        return;
                    }

                    var newCard = await this.DoRun(() => _accountService.RegisterCreditCart(card, ct));
                    // The entered CVV is put on the registered card before it goes to Kart and
                    // subscribers.
                    newCard.CVV = CVV;

                    FirebaseAnalytics.LogEvent("add_payment_info", "PaymentType", "tarjeta_de_credito");
                    Kart.SelectedCreditCart(newCard);
                    _CreditCardSelectedSubject.OnNext(newCard);
                }
                catch
                {
                    Dialog.ShowToast(AppResources.error_msj);
                }
            }
            else
            {
                // An existing card needs no validation or service call; it is converted and
                // published as is.
                CurrentAction = "Actualizando forma de pago";
                Kart.SelectedCreditCart(SelectedCreditCard.ToCreditCard());
                _CreditCardSelectedSubject.OnNext(SelectedCreditCard.ToCreditCard());
            }            
        }

        void CreditCardSelectedObservable(CreditCardItemObject creditCardObject)
        {
            // Choosing the item that is already selected does nothing.
            if (this.Id != creditCardObject?.Id)
            {
                this.Id = creditCardObject.Id;
                SelectedCreditCard = creditCardObject;

                // Clears the old flag before setting the new one, so exactly one item stays
                // selected.
                CreditCards.FirstOrDefault(a => a.IsSelected == true).IsSelected = false;
                CreditCards.FirstOrDefault(a => a.Id.Equals(creditCardObject.Id)).IsSelected = true;
            }            
        }
    }
}
