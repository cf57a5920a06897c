/*
 * Sends a forgot-password request: SubmitCommand runs ForgotPassTask, which requires a Username,
 * calls the account service through DoRun, and on success posts ForgotPwdSuccessfully to the bus
 * and toasts the server message.
 */
using System;
using System.Reactive;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Services;
using AppShopingCart.Messages;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace AppShopingCart
{
  public class ForgotPwdViewModel : BaseViewModel
  {
    private readonly IAccountService _accountService;

    public ForgotPwdViewModel(IAccountService accountService)
    {
      _accountService = accountService;
      // CreateFromTask hands the command's cancellation token to ForgotPassTask.
      SubmitCommand = ReactiveCommand.CreateFromTask(ForgotPassTask);
      ShowLoading = true;
    }



    public ReactiveCommand<Unit, Unit> SubmitCommand { get; private set; }

    [Reactive] public string Username { get; set; }

    public async Task ForgotPassTask(CancellationToken ct)
    {

      if (string.IsNullOrEmpty(Username))
      {
        await base.Dialog.ShowAlertAsync(Resources.AppResources.title_site, "el usuario no puede estar en blanco.");
        return;
      }
      try
      {

        // The service call starts here, before DoRun receives the lambda that returns it.
        Task<Core.Services.Response.BaseResponse> task = _accountService.ForgotPwd(Username, ct);
        var response = await this.DoRun(() => task);

        // A null response or one flagged Error ends without any message.
        if (response != null && !response.Error)
        {
          this.SendToBus(this, new ForgotPwdSuccessfully());
          Dialog.ShowToast(response.Message);
        }
      }
      catch (Exception)
      {
        // Any thrown exception, including cancellation, shows the generic error toast.
        Dialog.ShowToast(Resources.AppResources.error_msj);
      }
    }
  }
}
