/*
 * Backs a password-change form: three bound password fields feed a command that checks them
 * locally and then calls the account service. Failed checks are gathered into one alert and stop
 * the call. On a successful reply the fields are cleared, the service message is shown and a
 * RegisterSuccessfully message is sent to the bus.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Services;
using AppShopingCart.Messages;
using AppShopingCart.Messages.Contracts;
using AppShopingCart.Resources;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace AppShopingCart.Account
{
    public class PasswordChangeViewModel : BaseViewModel
    {
        private readonly IAccountService _accountService;
        [Reactive] public string CurrentPassword { get; set; }
        [Reactive] public string NewPassword { get; set; }
        [Reactive] public string ConfirmNewPassword { get; set; }
        public ReactiveCommand<Unit, Unit> SavePWDCommand { get; set; }

        public PasswordChangeViewModel(IAccountService accountService)
        {
            ShowLoading = true;
            _accountService = accountService;
            // Wrapping the task method in a ReactiveCommand passes the command's cancellation
            // token on to ChangePassword.
            SavePWDCommand = ReactiveCommand.CreateFromTask(SubmitUpdateTask);
        }

        public async Task SubmitUpdateTask(CancellationToken ct)
        {
            ShowLoading = true;
            var model = new Password
            {
                OldPassword = CurrentPassword,
                NewPassword = NewPassword,
                NewPasswordConfirm = ConfirmNewPassword
            };
            // Every check runs before anything is reported, so several messages can appear in one
            // alert, each ending in a newline.
            var stringError = string.Empty;
            if (string.IsNullOrEmpty(CurrentPassword))
            {
                stringError += "Contraseña Actual es Requerida" + Environment.NewLine;
            }
            if (string.IsNullOrEmpty(NewPassword))
            {
                stringError += "Contraseña Nueva es Requerida" + Environment.NewLine;
            }
            // Two null or empty values count as equal here, so leaving both fields blank also adds
            // the must-differ message.
            if (string.Equals(CurrentPassword, NewPassword))
            {
                stringError += "Contraseña nueva y actual deben ser diferentes" + Environment.NewLine;
            }
            if (string.Equals(NewPassword, ConfirmNewPassword) == false)
            {
                stringError += "Contraseña nueva y la confirmacion son diferentes" + Environment.NewLine;
            }
            if (!string.IsNullOrWhiteSpace(stringError))
            {
                await Dialog.ShowAlertAsync("Campos Requeridos", stringError);
                return;
            }
            try
            {
                var changeTask = _accountService.ChangePassword(model, ct);
                var result = await DoRun(() => changeTask);
                // A null result, or one with Error set, leaves the fields as they are and shows
                // nothing.
                if (result != null && result.Error == false)
                {
                    CurrentPassword = "";
                    NewPassword = "";
                    ConfirmNewPassword = "";
                    Dialog.ShowAlert(AppResources.title_site, result.Message);
                    SendToBus(this, new RegisterSuccessfully());
                }
            }
            catch
            {
                // Any exception from the call or from DoRun ends here and is shown only as a
                // generic toast.
                Dialog.ShowToast(AppResources.error_msj);
            }
        }
    }
}
