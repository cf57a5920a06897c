/*
 * Drives a profile edit screen: OnNavigatedTo fills the bound properties from the client passed
 * under "Current", the user edits them, and SubmitUpdateCommand runs SubmitUpdateTask. That task
 * builds a Clients object from the properties, validates it, checks the document by its type, and
 * then asks the account service to update the client. On success it shows the server message,
 * posts RegisterSuccessfully on the bus and closes the modal page.
 */
using System;
using System.Threading;
using System.Reactive;
using System.Threading.Tasks;

using AppShopingCart.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Extended;

using ReactiveUI;
using ReactiveUI.Fody.Helpers;

using FluentValidation;

using AppShopingCart.Base;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services;
using AppShopingCart.Extensions;
using AppShopingCart.Data;
using AppShopingCart.Messages;
using AppShopingCart.Resources;
using AppShopingCart.Utils;
using AppShopingCart.Services.Storage;
using AppShopingCart.Validators;

namespace AppShopingCart.Account {
  public class ProfileEditViewModel : BaseViewModel {
    private readonly IAccountService _accountService;

    /// <summary>
    /// The service's DefaultDob stands for no birth date. OnNavigatedTo assigns it when the stored
    /// date cannot be parsed, so the submit then leaves the date fields off the client.
    /// </summary>
    private bool IsDobSet => Dob != _accountService.DefaultDob;

    [Reactive] public string Username { get; set; }
    [Reactive] public string Name { get; set; }
    [Reactive] public string LastName { get; set; }
    [Reactive] public string RazonSocial { get; set; }
    [Reactive] public string MobileNumber { get; set; }
    [Reactive] public string PhoneNumber { get; set; }
    [Reactive] public ListBind Gender_SelectedItem { get; set; }
    [Reactive] public DateTime Dob { get; set; } 
    [Reactive] public ListBind day_SelectedItem { get; set; }
    [Reactive] public ListBind month_SelectedItem { get; set; }
    [Reactive] public ListBind year_SelectedItem { get; set; }
    [Reactive] public ListBind cfId_SelectedItem { get; set; }
    [Reactive] public ListBind documentTypeId_SelectedItem { get; set; }
    [Reactive] public string document { get; set; }
    [Reactive] public State states_SelectedItem { get; set; }
    
    public ReactiveCommand<Unit, Unit> SubmitUpdateCommand { get; set; }
    public ReactiveCommand<Unit, Unit> GetProfileCommand { get; private set; }

    /// <summary>
    /// Only the submit command is created here; ShowLoading is raised before any data arrives.
    /// </summary>
    public ProfileEditViewModel(IAccountService accountService) {

      ShowLoading = true;
      _accountService = accountService;
      SubmitUpdateCommand = ReactiveCommand.CreateFromTask(SubmitUpdateTask);
    }


    /// <summary>
    /// Everything runs inside DoRun, and the method returns Unit.Default so it fits
    /// ReactiveCommand&lt;Unit, Unit&gt;.
    /// </summary>
    public async Task<Unit> SubmitUpdateTask(CancellationToken ct) {

      await DoRun(async () => {
        Clients client = new Clients {
          Username = Username,
          Firstname = Name,
          Lastname = LastName,
          Mobile = MobileNumber,
          Phone = PhoneNumber,
          Gender = Gender_SelectedItem?.NAME,
          GenderId = Gender_SelectedItem?.CODE,
          CfId = cfId_SelectedItem?.CODE,
          DocumentTypeId = documentTypeId_SelectedItem?.CODE,
          Document = document,
          IsNew = false,
        };
        // The full date string and the year, month and day picker codes are sent together, and
        // only when a real date was chosen.
        if (IsDobSet) {
          client.Dob = Dob.ToString("yyyy-MM-dd");
          client.DobYear = year_SelectedItem.CODE;
          client.DobMonth = month_SelectedItem.CODE;
          client.DobDay = day_SelectedItem.CODE;
        }

        ClientValidator validator = new ClientValidator();
        var results = validator.Validate(client);
        // On validation errors the Required() text is shown and the method returns without calling
        // the service.
        if (!results.IsValid) {
          await Dialog.ShowAlertAsync("Campos Requeridos", results.Errors.Required());
          return;
        }

        // The document is checked by matching the selected type code against fixed values. The
        // first calls Valida_Cedula locally, the second asks the service and rejects an empty
        // name, and the third, like any unmatched code, goes straight to the update.
        switch (client.DocumentTypeId) {
          case "c0ab48db16ee47729fd8d2bdd53d2530":
            if (!document.Valida_Cedula()) {
              await Dialog.ShowAlertAsync("Aviso", $"La Cedula {document} no es valida.");
              return;
            }
          break;
          case "69ce82b5d6d243a9995f648ab7094969":
            //Verificando el RNC.
            var resultRnC = await _accountService.CheckDocument(document);
            if (string.IsNullOrEmpty(resultRnC.Data.Name)) {
              await Dialog.ShowAlertAsync("Aviso", $"El Rnc {document} no es valido.");
              return;
            }
          break;
          case "42ab3616610347f9bcaead68db9aea73":
          break;
        }        

        // Only the update call is inside this try; any exception from it becomes the generic error
        // toast.
        try {
          var response = await _accountService.UpdateClient(client, ct);
          // A null response or one with Error set ends silently, and the page stays open.
          if (response != null && !response.Error) {
            Dialog.ShowToast(response.Message);

            this.SendToBus(this, new RegisterSuccessfully());
            await Application.Current.MainPage.Navigation.PopModalAsync();
          }
        } catch (Exception) {
          Dialog.ShowToast(AppResources.error_msj);
        }
      });
      return Unit.Default;
    }

    /// <summary>
    /// The service call starts before DoRun, which only awaits the returned task; the looked-up
    /// name then fills RazonSocial.
    /// </summary>
    public async Task CheckDocument(string rnc) {

      var result = this._accountService.CheckDocument(rnc);

      var rDataName = await DoRun(() => result);
      RazonSocial = rDataName.Data.Name;
    }

    protected override void OnNavigatedTo(Utils.Parameters parameters) {

      var clientProfielData = ParametersHelper.Get<Clients>(Parameters, "Current");
      Username = clientProfielData.Username;
      Name = clientProfielData.Firstname;
      LastName = clientProfielData.Lastname;
      PhoneNumber = clientProfielData.Phone;
      MobileNumber = clientProfielData.Mobile;

      DateTime parsedDate;
      // The exact "yyyy-MM-dd" format is required: "1990-05-12" parses, but "12/05/1990" falls
      // back to DefaultDob.
      if(DateTime.TryParseExact(clientProfielData.Dob, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out parsedDate))
        Dob = parsedDate;
      else
        Dob = _accountService.DefaultDob;


      document = clientProfielData.Document;
    }

    public async override Task OnAppearing() {
      await base.OnAppearing();
    }
  }
}
