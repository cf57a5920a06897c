/*
 * Runs an address form for both adding and editing. On first appearance it loads the state list,
 * and when a "CurrentAddress" navigation parameter is present it also fetches that address to
 * prefill the form, state and sector. Saving combines the form item with the selected state and
 * sector, validates the result, sends it to the account service, passes the server's returned
 * address to AddressSelected subscribers and, on success, broadcasts AddressSavedMessage.
 * GetInitData picks edit or add mode from CurrentAddress, so OnNavigatedTo has to run before the
 * first OnAppearing.
 */
using AppShopingCart.Account;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services;
using AppShopingCart.Extensions;
using AppShopingCart.Messages;
using AppShopingCart.Utils;
using AppShopingCart.Validators;
using FluentValidation.Results;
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

namespace AppShopingCart
{
  public class AddressViewModel : BaseViewModel
  {
    private readonly IAccountService _accountService;
    /// <summary>
    /// Null means add mode; it is set only from navigation parameters.
    /// </summary>
    private Address CurrentAddress;

    [Reactive]
    public string title_address { get; set; }
    [Reactive]
    public int StatesSelectedIndex { get; set; }
    [Reactive]
    public AddressItem addressItem { get; set; }
    [Reactive]
    public State StatesSelectedItem { get; set; }
    [Reactive]
    public CustomObservableCollection<State> ListStates { get; set; }
    [Reactive]
    public string Neighborhood { get; set; }
    [Reactive]
    public Sector SelectedNeighborhood { get; set; }
    public ReactiveCommand<Unit, Unit> SaveAddressCommand { get; set; }

    /// <summary>
    /// Emits the address returned by the server after a save, and AddressSelected exposes it
    /// read-only.
    /// </summary>
    private readonly Subject<Address> _SelectAddressSubject = new Subject<Address>();
    public IObservable<Address> AddressSelected => _SelectAddressSubject.AsObservable();

    public AddressViewModel(IAccountService accountService)
    {
      ShowLoading = true;
      title_address = Resources.AppResources.title_add_new_address;
      _accountService = accountService;
      addressItem = new AddressItem();

      SaveAddressCommand = ReactiveCommand.CreateFromTask(SaveAddressTask);


      // Each change of the selected sector copies its FullName into Neighborhood, and a null
      // selection clears it; SelectedSectorUpdated then handles only non-null sectors.
      this.WhenAnyValue(x => x.SelectedNeighborhood)
          .Do((x) =>
          {
            Neighborhood = x?.FullName;
          })
          .Subscribe(SelectedSectorUpdated);
    }

    protected override void OnNavigatedTo(Parameters parameters)
    {
      // With no "CurrentAddress" key the value stays null and the screen opens in add mode.
      CurrentAddress = ParametersHelper.Get<Address>(Parameters, "CurrentAddress", null);

    }
    public override void LoadOnce()
    {
    }

    public override async Task OnAppearing()
    {
      await base.OnAppearing();
      // ListStates is null only before the first load, so later appearances keep the user's edits.
      // GetInitData assigns it before its first await, so a failed load is not retried.
      if (ListStates == null)
      {
        await GetInitData(CancellationToken.None);
      }
    }
    private void SelectedSectorUpdated(Sector sector)
    {
      if (sector != null)
      {
        Neighborhood = sector.FullName;
        SelectedNeighborhood = sector;
      }
    }

    private async Task SaveAddressTask(CancellationToken ct)
    {
      try
      {
        // State and sector come from the pickers, not from addressItem; an empty selection leaves
        // those fields null for the validator to reject.
        Address Address = addressItem.ToAddress();
        Address.State = StatesSelectedItem?.Label;
        Address.StateId = StatesSelectedItem?.Value;
        Address.SectorId = SelectedNeighborhood?.Value;
        Address.Sector = SelectedNeighborhood?.Label;

        ValidationResult validationResult = new AddressValidator().Validate(Address);

        // On invalid input the errors are shown in an alert and the service is never called.
        if (!validationResult.IsValid)
        {
          await base.Dialog.ShowAlertAsync(Resources.AppResources.title_site, validationResult.Errors.Required());
          return;
        }

        ShowLoading = true;
        Task<Core.Services.Response.AddressesResponse> task = _accountService.SaveAddress(Address, ct);
        var response = await this.DoRun(() => task);

        // This runs whether or not the response reports an error, and it emits null when the
        // response carries no address.
        _SelectAddressSubject.OnNext(response.Address?.ToAddress());


        if (response != null && !response.Error)
        {
          // The bus message carries the locally built Address, not the server's copy.
          this.SendToBus(this, new AddressSavedMessage(Address));
          Dialog.ShowToast(StringExtensions.StripHTML(response.Message));
        }

      }
      catch (Exception ex)
      {
        System.Console.WriteLine($"[RegisterViewModel.LoadTask()] App Crashed: {ex}");
        Dialog.ShowToast(Resources.AppResources.error_msj);
      }
    }

    private async Task<Unit> GetInitData(CancellationToken ct)
    {
      try
      {
        ListStates = new CustomObservableCollection<State>();

        if (CurrentAddress != null)
        {
          // In edit mode a single call returns both the stored address and the list of states.
          Core.Services.Response.AddressResponse response = await this.DoRun(() => _accountService.GetAddressById(CurrentAddress.AddressId, ct));
          Core.Services.Dto.AddressDto address = response.Address;
          State[] states = response.State.Select(s => new State()
          {
            Value = s.Value,
            Label = s.Label
          }).ToArray();
          ListStates.AddRange(states);

          title_address = Resources.AppResources.title_edit_address;
          // The form fields come from the passed CurrentAddress, while state and sector come from
          // the server response.
          addressItem = CurrentAddress.ToAddressItem();

          StatesSelectedItem = new State()
          {
            Value = address.StateId,
            Label = address.State
          };
          // Finds the picker index by state Value. If no state matches, FirstOrDefault yields null
          // and IndexOf returns -1, for example a StateId missing from the returned list.
          StatesSelectedIndex = ListStates.IndexOf(ListStates.FirstOrDefault(s => s.Value == StatesSelectedItem.Value));


          SelectedNeighborhood = new Sector()
          {
            Value = address.SectorId,
            Label = address.Sector
          };
        }
        else
        {
          // Add mode requests every state, passing empty strings for both filter arguments.
          IEnumerable<State> states = await this.DoRun(() => _accountService.GetStates(string.Empty, string.Empty, ct));
          ListStates.AddRange(states?.Safe().ToList());
        }



      }
      catch (Exception ex)
      {
        System.Console.WriteLine($"[RegisterViewModel.LoadTask()] App Crashed: {ex}");
        Dialog.ShowToast(Resources.AppResources.error_msj);
      }

      return Unit.Default;

    }
  }
}
