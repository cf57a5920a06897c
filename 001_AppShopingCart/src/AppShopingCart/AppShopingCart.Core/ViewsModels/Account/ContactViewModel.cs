/*
 * Collects a contact form through reactive properties, and SaveAddressCommand turns them into a
 * ContactDto, validates it, adds a document-number check for one document type, then sends it
 * through IAccountService. A failed check stops the save with an alert before any service call. A
 * save that returns a response shows its message as a toast and posts RegisterSuccessfully on the
 * message bus. Any exception during the save is written to the console and shown as a generic
 * error toast.
 */
using AppShopingCart.Core.Services;
using AppShopingCart.Core.Services.Dto;
using AppShopingCart.Extensions;
using AppShopingCart.Messages;
using AppShopingCart.Utils;
using AppShopingCart.Validators;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using AppShopingCart.Base;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Account;
using FluentValidation.Results;
using AppShopingCart.Core.Services.Response;

namespace AppShopingCart
{
  public class ContactViewModel : BaseViewModel
  {
    private readonly IAccountService _accountService;
    private Address CurrentAddress;


    [Reactive]
    public string Tag { get; set; }
    [Reactive]
    public string FirstName { get; set; }
    [Reactive]
    public string LastName { get; set; }
    [Reactive]
    public string PhoneNumber { get; set; }
    [Reactive]
    public string Email { get; set; }
    [Reactive]
    public ListBind documentTypeId_SelectedItem { get; set; }
    [Reactive]
    public string DocumentNo { get; set; }
    [Reactive]
    public bool Bydefault { get; set; }
    /// <summary>
    /// Built in the constructor from SaveContactTask, so the command's cancellation token is passed
    /// on to the service call.
    /// </summary>
    public ReactiveCommand<Unit, Unit> SaveAddressCommand { get; set; }

    private readonly Subject<Address> _SelectAddressSubject = new Subject<Address>();
    public IObservable<Address> AddressSelected => _SelectAddressSubject.AsObservable();

    public ContactViewModel(IAccountService accountService)
    {
      ShowLoading = true;

      _accountService = accountService;

      SaveAddressCommand = ReactiveCommand.CreateFromTask(SaveContactTask);

    }
    protected override void OnNavigatedTo(Parameters parameters)
    {
    }
    public override void LoadOnce()
    {
    }
    public override async Task OnAppearing()
    {
      await base.OnAppearing();
    }
    private async Task SaveContactTask(CancellationToken ct)
    {
      try
      {
        Task<BaseResponse> task;
        // Bydefault maps to 1 or 0, so true gives Default 1; with no document type selected,
        // DocumentTypeId stays null.
        ContactDto contact = new ContactDto()
        {
          Tag = Tag,
          FirstName = FirstName,
          LastName = LastName,
          Default = Bydefault ? 1 : 0,
          Document = DocumentNo,
          DocumentTypeId = documentTypeId_SelectedItem?.CODE,
          Email = Email,
          Phone = PhoneNumber
        };
        ValidationResult validationResult = new ContactValidator().Validate(contact);

        // Errors.Required() turns the failed rules into the alert text, and nothing is sent to the
        // service.
        if (!validationResult.IsValid)
        {
          await base.Dialog.ShowAlertAsync(Resources.AppResources.title_site, validationResult.Errors.Required());
          return;
        }

        // Only the single code listed here gets the extra number check; any other or null type
        // goes straight to saving.
        switch (contact.DocumentTypeId)
        {
          case "c0ab48db16ee47729fd8d2bdd53d2530":
            if (!Functions.Valida_Cedula(DocumentNo))
            {
              await base.Dialog.ShowAlertAsync("Aviso", "La Cedula " + DocumentNo + " no es valida.");
              return;
            }
            break;
        }

        ShowLoading = true;
        task = _accountService.SaveContact(contact, ct);
        var response = await this.DoRun(() => task);
        // A null response ends the save with no toast and no bus message.
        if (response == null) return;
        Dialog.ShowToast(response.Message.StripHTML());
        // Listeners on the bus learn of the save through this message.
        this.SendToBus(this, new RegisterSuccessfully());

      }
      catch (Exception ex)
      {
        System.Console.WriteLine($"[RegisterViewModel.LoadTask()] App Crashed: {ex}");
        Dialog.ShowToast(Resources.AppResources.error_msj);
      }
    }
  }
}
