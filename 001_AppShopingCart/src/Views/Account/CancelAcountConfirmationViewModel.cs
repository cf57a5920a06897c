/*
 * Backs the account-cancellation confirmation screen: the delete command runs the account
 * service's deletion and, when that succeeds, closes the session and then emits true on
 * AccountDeletedObservable. The close-session command runs the same sign-out sequence on its own.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Services;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace AppShopingCart.Views.Account
{
    public class CancelAcountConfirmationViewModel : BaseViewModel
    {
        private readonly IAccountService _accountService;
        private readonly ICachingService _cachingService;
        private readonly ISubject<bool> _accountDeletedSubject = new Subject<bool>();

        [Reactive]
        public string CancelReason { get; set; }

        [Reactive]
        public string UserPassword { get; set; }

        public IObservable<bool> AccountDeletedObservable => _accountDeletedSubject.AsObservable();

        public ReactiveCommand<Unit, Unit> DeleteAccountCommand { get; private set; }
        public ReactiveCommand<Unit, Unit> CloseSessionCommand { get; private set; }

        public CancelAcountConfirmationViewModel(IAccountService accountService, ICachingService cachingService)
        {
            _accountService = accountService;
            _cachingService = cachingService;

            // Recomputed whenever either property changes, so the delete command is enabled only
            // while both are non-blank; for example, password "abc" with reason " " yields false.
            var passwordOk = this.WhenAnyValue(
                a => a.UserPassword,
                b => b.CancelReason,
                (p, r) => !string.IsNullOrWhiteSpace(p) && !string.IsNullOrWhiteSpace(r)
            );

            // ReactiveCommand supplies the cancellation token passed to DeleteAccount.
            DeleteAccountCommand = ReactiveCommand.CreateFromTask(DeleteAccountTask, passwordOk);
            CloseSessionCommand = ReactiveCommand.CreateFromTask(CloseSession);
        }

        private async Task DeleteAccountTask(CancellationToken ct)
        {
            var canceled = await this.DoRun(
                () => _accountService.DeleteAccount(ct, CancelReason, UserPassword)
            );
            if (canceled)
            {
                // The session is closed before subscribers are notified, so they observe the
                // signed-out state.
                await this.CloseSession();
                _accountDeletedSubject.OnNext(canceled);
            }
        }

        private async Task CloseSession()
        {
            // The steps run in sequence: cart amount reset, sign-out, then cache cleared.
            await Kart.RefreshCartAmount(0m);
            await Session.Signout();
            await _cachingService.ClearAll();
        }
    }
}
