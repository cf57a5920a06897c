/*
 * Drives the login screen, where the bound Username, Password and RememberMe values feed a sign-in
 * through the session service. A successful sign-in sets the user's marketing profile id, records
 * analytics and publishes a LoginSuccessfullMessage on the message bus for other code to react to.
 * A loading dialog is shown during the attempt, failures become alerts, and the dialog is hidden
 * in every case. The register and forgot-password commands hand navigation to the running App.
 */
using AppShopingCart.Core;
using AppShopingCart.Core.Exceptions;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Services;
using AppShopingCart.Messages;
using AppShopingCart.Resources;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace AppShopingCart
{
    public class LoginViewModel : BaseViewModel
    {
        private readonly ISessionService _autenticationService;

        private readonly Services.Interfaces.ISalesforceMarketingService _salesforceMarketingService;


        public LoginViewModel(
            ISessionService autenticationService,
            Services.Interfaces.ISalesforceMarketingService salesforceMarketingService)
        {
            // RememberMe starts as true, so a sign-in asks for a persisted session unless the user
            // clears it first.
            RememberMe = true;
            _autenticationService = autenticationService;
            _salesforceMarketingService = salesforceMarketingService;

            // Each command passes its cancellation token into its task, so cancelling a login run
            // reaches the SignIn call.
            LoginCommand = ReactiveCommand.CreateFromTask(DoLoginTask);

            RegisterCommand = ReactiveCommand.CreateFromTask(RegisterTask);

            ForgotPwdCommand = ReactiveCommand.CreateFromTask(ForgotPwdTask);
        }

        public ReactiveCommand<Unit, Unit> LoginCommand { get; set; }


        [Reactive] public string Username { get; set; }

        [Reactive] public string Password { get; set; }

        [Reactive] public bool RememberMe { get; set; }
        public ReactiveCommand<Unit, Unit> RegisterCommand { get; set; }
        public ReactiveCommand<Unit, Unit> ForgotPwdCommand { get; set; }

        public async Task DoLoginTask(CancellationToken ct)
        {
            try
            {
                Dialog.ShowLoading("");
                FirebaseAnalytics.LogEvent("login_intent", "error", "NA");

                // Both values are trimmed before sending. A null Username or Password throws here,
                // and the general catch then shows the generic error message.
                var user = await _autenticationService.SignIn(Username.Trim(), Password.Trim(), RememberMe, ct);


                // A null user ends the attempt quietly: nothing is published and no alert appears,
                // and only the loading dialog is hidden.
                if (user != null)
                {
                    _salesforceMarketingService.SetProfileId(user.SalesforceCustomerId);
                    FirebaseAnalytics.SetUserProperty("guid", user.Id);
                    FirebaseAnalytics.LogEvent("login_success", new Dictionary<string, string>
                        {
                          { "error", "NA" },
                          { "sfid", user.SalesforceCustomerId }
                        });
                    this.SendToBus(this, new LoginSuccessfullMessage());
                }

            }
            catch (ApiHandledException ex)
            {
                // API-handled errors carry a message meant for the user, which is logged and shown
                // with HTML stripped. Other exceptions log their raw message but show only the
                // generic text.
                FirebaseAnalytics.LogEvent("login_error", "error", ex.Message.StripHTML());
                Dialog.ShowAlert(AppResources.title_site, ex.Message.StripHTML());
            }
            catch (Exception ex)
            {
                FirebaseAnalytics.LogEvent("login_error", "error", ex.Message);
                Dialog.ShowAlert(AppResources.title_site, AppResources.error_msj);
            }
            finally
            {
                // This runs after success and after each caught error, so the loading dialog from
                // the start is always closed.
                Dialog.HideLoading();
            }

        }

        public async Task RegisterTask(CancellationToken ct)
        {
            // If the current application is not an App instance, the command completes without
            // navigating.
            if (Application.Current is App _app)
            {
                _app.ShowRegisterPage();
            }
        }

        public async Task ForgotPwdTask(CancellationToken ct)
        {
            FirebaseAnalytics.LogEvent("recover_password");
            if (Application.Current is App _app)
            {
                _app.ShowForgotPwdPage();
            }
        }


    }
}
