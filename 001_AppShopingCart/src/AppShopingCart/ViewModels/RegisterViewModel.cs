/*
 * Backs a registration form: it loads the list of states, collects account, personal, birth date,
 * document and location fields, and submits them as one RegisterRequest. LoadOnce pushes a single
 * value into LoadCommand, which fills listStates, and SubmitRegisterCommand runs
 * SubmitRegisterTask. Submission runs its checks in order: a document check chosen by document
 * type, the NewClientValidator rules, then the password match. Any failure shows an alert and
 * stops. On a successful response it shows the server message, records analytics user properties
 * and posts RegisterSuccessfully on the message bus.
 */
using AppShopingCart.Base;
using AppShopingCart.Core;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services;
using AppShopingCart.Messages;
using AppShopingCart.Resources;
using AppShopingCart.Services;
using FluentValidation;
using FluentValidation.Results;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Validators;
using Xamarin.Forms;
using AppShopingCart.Extensions;
using AppShoppingCart.Models;


namespace AppShopingCart
{
    public class RegisterViewModel : BaseViewModel
    {

        private readonly IAccountService _accountService;


        [Reactive] public string Username { get; set; }

        [Reactive] public string Password { get; set; }

        [Reactive] public string ConfirmPassword { get; set; }

        [Reactive] public string Name { get; set; }

        [Reactive] public string LastName { get; set; }


        [Reactive] public string MobileNumber { get; set; }

        [Reactive] public string PhoneNumber { get; set; }

        /// <summary>
        /// The selected items below are list entries whose CODE is copied into the request; an
        /// unselected picker leaves that request field null.
        /// </summary>
        [Reactive] public ListBind gender_SelectedItem { get; set; }

        [Reactive] public ListBind day_SelectedItem { get; set; }

        [Reactive] public ListBind month_SelectedItem { get; set; }

        [Reactive] public ListBind year_SelectedItem { get; set; }

        [Reactive] public ListBind cfId_SelectedItem { get; set; }

        [Reactive] public ListBind documentTypeId_SelectedItem { get; set; }

        [Reactive] public string document { get; set; }

        /// <summary>
        /// Chosen from listStates; its Id becomes StateId.
        /// </summary>
        [Reactive] public State states_SelectedItem { get; set; }

        [Reactive] public CustomObservableCollection<State> listStates { get; set; }

        [Reactive] public string Neighborhood { get; set; }

        /// <summary>
        /// Setting this also updates Neighborhood to its label, or to null when the selection is
        /// cleared, through the pipeline in the constructor.
        /// </summary>
        [Reactive] public Sector SelectedNeighborhood { get; set; }

        [Reactive] public string preferencetype_loyalty { get; set; }


        public ReactiveCommand<Unit, Unit> SubmitRegisterCommand { get; set; }

        public ReactiveCommand<Unit, Unit> LoadCommand { get; set; }



        public RegisterViewModel(IAccountService accountService)
        {

            ShowLoading = true;

            _accountService = accountService;



            SubmitRegisterCommand = ReactiveCommand.CreateFromTask(SubmitRegisterTask);

            LoadCommand = ReactiveCommand.CreateFromTask(LoadTask);

            // Do runs before the subscriber, so Neighborhood already holds the new label when
            // SelectedSectorUpdated is called.
            this.WhenAnyValue(x => x.SelectedNeighborhood)
                .Do(x =>
                {
                    Neighborhood = x?.Label;
                })
                .Subscribe(SelectedSectorUpdated);
        }

        private void SelectedSectorUpdated(Sector sector)
        {

        }

        private async Task LoadTask(CancellationToken ct)
        {
            try
            {
                // A new collection is assigned before the fetch, so the picker is empty while the
                // states load and stays empty if the call throws.
                listStates = new CustomObservableCollection<State>();

                var result = await this.DoRun(() => _accountService.GetStates(string.Empty, String.Empty, ct));
                listStates.AddRange(result?.Safe().ToList());

            }
            catch (Exception ex)
            {
                Console.WriteLine($"[RegisterViewModel.LoadTask()] App Crashed: {ex}");
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        public async Task SubmitRegisterTask(CancellationToken ct)
        {

            try
            {
                // Logged before any check, so every submit records an intent, including those that
                // fail validation.
                FirebaseAnalytics.LogEvent("signup_intent", "error", "NA");

                // Picker selections left empty become null ids in the request; CheckboxTerms is
                // always sent as true.
                var client = new RegisterRequest
                {
                    Account = this.Username,
                    Password = this.Password,
                    Repassword = this.ConfirmPassword,
                    FirstName = this.Name,
                    LastName = this.LastName,
                    Mobile = this.MobileNumber,
                    Phone = this.PhoneNumber,
                    GenderId = this.gender_SelectedItem?.CODE,
                    DobDay = this.day_SelectedItem?.CODE,
                    DobMonth = this.month_SelectedItem?.CODE,
                    DobYear = this.year_SelectedItem?.CODE,
                    DgiiCfId = this.cfId_SelectedItem?.CODE,
                    DocumentTypeId = this.documentTypeId_SelectedItem?.CODE,
                    Document = this.document,
                    StateId = this.states_SelectedItem?.Id,
                    SectorId = this.SelectedNeighborhood?.Id,
                    CheckboxTerms = true
                };

                ValidationResult _validationResult;
                // Document types other than the two ids below skip straight to the general
                // validator.
                switch (client.DocumentTypeId)
                {
                    case "c0ab48db16ee47729fd8d2bdd53d2530":
                        // This type is checked locally with Functions.Valida_Cedula, without a
                        // service call.
                        if (!Functions.Valida_Cedula(document))
                        {
                            await Dialog.ShowAlertAsync("Aviso", "La Cedula " + document + " no es valida.");
                            return;
                        }
                        break;
                    case "69ce82b5d6d243a9995f648ab7094969":
                        // This type is checked through the service, and an empty Name in the
                        // returned data is treated as an invalid document.
                        var validacion = await _accountService.CheckDocument(document);
                        if (string.IsNullOrEmpty(validacion.Data.Name))
                        {
                            await Dialog.ShowAlertAsync("Aviso", "El Rnc " + document + " no es valido.");
                            return;
                        }
                        break;
                }

                // Runs after the document check, so an invalid document is reported before any
                // missing required fields.
                _validationResult = new NewClientValidator().Validate(client);
                if (!_validationResult.IsValid)
                {
                    await Dialog.ShowAlertAsync("Campos Requeridos", _validationResult.Errors.Required());
                    FirebaseAnalytics.LogEvent("signup_error", "error", "Campos Requeridos");
                    return;
                }

                // Compared after the validator, so a password mismatch is only reported once the
                // required-field rules pass.
                if (!Password.Equals(ConfirmPassword))
                {
                    await Dialog.ShowAlertAsync(AppResources.title_site, "Las Contraseñas son diferentes");
                    FirebaseAnalytics.LogEvent("signup_error", "error", "Las Contraseñas son diferentes");
                    return;
                }
                // The registration request starts when RegisterClient is called here; DoRun then
                // awaits the task that is already running.
                var task = _accountService.RegisterClient(client, ct);
                var response = await this.DoRun(() => task);

                if (response != null && !response.Error)
                {
                    // The alert is dispatched to the main thread without being awaited, so the
                    // analytics calls and the bus message below run at once.
                    Device.BeginInvokeOnMainThread(async () =>
                        await Dialog.ShowAlertAsync(AppResources.title_site, response.Message));
                    FirebaseAnalytics.LogEvent("signup_success", "error", "NA");

                    FirebaseAnalytics.SetUserProperty("age", "NA");
                    FirebaseAnalytics.SetUserProperty("gender", this.gender_SelectedItem?.CODE);
                    FirebaseAnalytics.SetUserProperty("provincia", this.states_SelectedItem?.Id);
                    FirebaseAnalytics.SetUserProperty("sector", this.SelectedNeighborhood?.Id);
                    this.SendToBus(this, new RegisterSuccessfully());
                }


            }
            catch
            {
                // Any exception, whether from the service or from an alert, ends in a generic
                // toast.
                Dialog.ShowToast(AppResources.error_msj);
            }

        }

        public override void LoadOnce()
        {
            // Observable.Start emits one Unit on the main-thread scheduler, and InvokeCommand
            // passes it to LoadCommand, so the states load once through the command.
            Observable.Start(() => { }, RxApp.MainThreadScheduler).InvokeCommand(LoadCommand);
        }
    }
}
