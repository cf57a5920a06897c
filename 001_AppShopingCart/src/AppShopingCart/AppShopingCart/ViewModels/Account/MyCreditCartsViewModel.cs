/*
 * Shows the signed-in user's saved credit cards and lets them delete or edit one. Loading goes
 * through InvokeLoadCreditCardCommand, which clears the list on the main thread and then runs
 * LoadCreditCardsCommand. That command fetches cards from the account service and wraps each one
 * into an item carrying the delete and edit commands. Deleting asks for confirmation first, then
 * calls the service, shows its message and reloads. Editing opens the card in a modal page, and
 * reloads happen on first load and each time the page disappears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Services;
using AppShopingCart.Extensions;
using AppShopingCart.Resources;
using AppShopingCart.Shop;
using AppShopingCart.Views.Account;
using AppShopingCart.Views.Environments;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Xamarin.Forms;

namespace AppShopingCart.Account
{
    public class MyCreditCartsViewModel : BaseViewModel
    {
        readonly IAccountService _accountService;

        [Reactive] public CustomObservableCollection<CreditCardItemObject> MyCreditCards { get; set; }

        [Reactive] public int TotalReccord { get; set; }


        public ReactiveCommand<Unit, Unit> LoadCreditCardsCommand { get; set; }
        public ICommand DeleteCCCommand { get; set; }

        public ICommand CreditCardEditCommand { get; set; }


        public MyCreditCartsViewModel(IAccountService accountService)
        {
            ShowLoading = true;
            _accountService              =  accountService;
            // -1 marks that no load has finished yet; a completed load sets it to the number of
            // cards, or to 0 when the service returns null.
            TotalReccord                 =  -1;
            MyCreditCards                =  new CustomObservableCollection<CreditCardItemObject>();
            // The command can run only while Session.IsAuthenticated last emitted true.
            LoadCreditCardsCommand       =  ReactiveCommand.CreateFromTask(LoadCreditCardsTask, Session.IsAuthenticated);
            // Both commands take a card Id as parameter; they are handed to every card item so
            // each row acts on its own Id.
            DeleteCCCommand              =  new Command<string>(async x => await DeleteCreditCardTask(x, CancellationToken.None));
            CreditCardEditCommand        =  new Command<string>(async x => await CardEditTask(x, CancellationToken.None));
        }


        async Task LoadCreditCardsTask(CancellationToken ct)
        {
            try
            {
                await DoRun(async () =>
                      {
                          MyCreditCards.Clear();
                          var items                 = await _accountService.GetMySaveCards(ct);
                          // Each saved card becomes an item bound to this view model's delete and
                          // edit commands; for example, three saved cards give three items and
                          // TotalReccord 3.
                          var creditCardItemObjects = items?.Safe().Select(x => x.ToCreditCardItem(DeleteCCCommand, CreditCardEditCommand)).ToList();
                          TotalReccord = creditCardItemObjects?.Count ?? 0;
                          MyCreditCards.AddRange(creditCardItemObjects.Safe());
                      });
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[MyOrdersViewModel.LoadMyCreditCardsTask()] App Crashed: {ex}");
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        async Task DeleteCreditCardTask(string CreditCartId, CancellationToken ct)
        {
            var creditCardItem = MyCreditCards.FirstOrDefault(x => x.Id.Equals(CreditCartId));
            
            // The delete runs only from OnAction when the user answers "Si" (result true);
            // answering "No" does nothing.
            ConfirmConfig confirmConfig = new ConfirmConfig
            {
                CancelText = "No",
                OkText = "Si",
                Title = "Borrar tarjeta",
                Message = $"¿Estas seguro que deseas borrar la  tarjeta {creditCardItem.DisplayNumber} ?",
                OnAction = async (result) =>
                {
                    if (result)
                    {
                        await OnDeleteTask(CreditCartId, ct);
                    }
                }
            };
            Dialog.Confirm(confirmConfig);
        }

        async Task CardEditTask(string CreditCartId, CancellationToken ct)
        {
            // Finds the card by Id among the loaded items and passes it to the modal
            // CreditCardPage.
            var creditCardItem = MyCreditCards.FirstOrDefault(x => x.Id.Equals(CreditCartId));
            await Application.Current.MainPage.Navigation.PushModalAsync(new KartNavigationPage(new CreditCardPage(creditCardItem), true));
        }


        public void OnPageDisappearing()
        {
            InvokeLoadCreditCardCommand();
        }

        async Task OnDeleteTask(string CreditCartId, CancellationToken ct)
        {
            try
            {
                ShowLoading = true;
                var creditCard = new CreditCard
                {
                    Id = CreditCartId
                };
                // The service call starts here, before DoRun, which then awaits that same task.
                var deleteTask = _accountService.DeleteCreditCart(creditCard, ct);
                var response = await this.DoRun(() => deleteTask);
                Dialog.ShowToast(response.Message.StripHTML());
                // Reloads from the service instead of removing the item locally, so the list and
                // TotalReccord follow what the service now holds.
                InvokeLoadCreditCardCommand();
            }
            catch (Exception)
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        public override void LoadOnce()
        {
            InvokeLoadCreditCardCommand();
        }

        private void InvokeLoadCreditCardCommand()
        {
            // Observable.Start moves off the caller, ObserveOn returns to the main thread so the
            // bound collection is cleared there, and InvokeCommand then runs
            // LoadCreditCardsCommand only if it can execute, so nothing loads while signed out or
            // while a load is already running.
            Observable.Start(() => { })
                      .ObserveOn(RxApp.MainThreadScheduler)
                      .Do(X =>
                      {
                          MyCreditCards.Clear();
                      })
                      .InvokeCommand(LoadCreditCardsCommand);
        }
    }
}
