/*
 * Shows the signed-in user's saved addresses and lets each one be edited, deleted or made the
 * default through IAccountService. Loading clears MyAddress, fetches the addresses and wraps each
 * one as an AddressItem that carries the three row commands. It also sets TotalReccord, and sets
 * IsVisible to true only when the fetch returns nothing. Editing just publishes the address on
 * AddrSelected. Deleting and setting a default both ask for confirmation first: a delete then
 * reloads through LoadMyAddressCommand, while a default change refills the list from the service
 * response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Services;
using AppShopingCart.Core.Services.Response;
using AppShopingCart.Extensions;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Xamarin.Forms;

namespace AppShopingCart.Account
{
    public class MyAddressesViewModel : BaseViewModel
    {
        private readonly IAccountService _accountService;        
        private readonly Subject<Address> _AddrSelectedSubject = new Subject<Address>();

        [Reactive]
        public CustomObservableCollection<AddressItem> MyAddress { get; set; }

        [Reactive]
        public int TotalReccord { get; set; }

        [Reactive]
        public bool IsVisible { get; set; }        

        public ReactiveCommand<Unit, Unit> LoadMyAddressCommand { get; set; }

        public ICommand EditAddrCommand { get; set; }
        public ICommand DeleteAddrCommand { get; set; }
        public ICommand ByDefaulAddrCommand { get; set; }

        public IObservable<Address> AddrSelected => _AddrSelectedSubject.AsObservable();

        public MyAddressesViewModel(IAccountService accountService)
        {
            ShowLoading = true;
            IsVisible = false;

            _accountService = accountService;
            // -1 means no count has been set yet; it stays -1 if the first load is empty, because
            // only the non-empty branch assigns it.
            TotalReccord = -1;
            MyAddress = new CustomObservableCollection<AddressItem>();

            LoadMyAddressCommand = ReactiveCommand.CreateFromTask(LoadMyAddressTask);

            // Every AddressItem receives these commands, so a row invokes them with itself as the
            // parameter. Each one passes CancellationToken.None, so the service calls it starts
            // cannot be cancelled.
            EditAddrCommand = new Command<AddressItem>((x) => EditAddressTask(x, CancellationToken.None));
            DeleteAddrCommand = new Command<AddressItem>((x) => DeleteAddrTask(x, CancellationToken.None));
            ByDefaulAddrCommand = new Command<AddressItem>((x) => ByDefaulAddrTask(x, CancellationToken.None));
        }        

        private void EditAddressTask(AddressItem address, CancellationToken ct)
        {
            // Only emits the converted address; any reaction, such as opening an editor, is left
            // to whoever subscribes to AddrSelected.
            _AddrSelectedSubject.OnNext(address.ToAddress());
        }

        private void DeleteAddrTask(AddressItem address, CancellationToken ct)
        {
            var options = new ConfirmConfig()
            {
                CancelText = "No",
                OkText = "Si",
                Title = "Borrar dirección",
                Message = "¿Estas seguro que deseas borrar la dirección (" + address.Tag + ") ?",
                OnAction = async (result) => 
                {
                    // Acr.UserDialogs passes true only when the OkText button is pressed, so "No"
                    // or dismissing the dialog does nothing.
                    if (result)
                    {
                        await OnDeleteTask(address.ToAddress(), ct);
                    }
                }
            };

            Dialog.Confirm(options);
        }

        private async Task OnDeleteTask(Address address, CancellationToken ct)
        {
            try
            {
                var responseTask = _accountService.DeleteAddress(address, ct);

                var response = await this.DoRun(() => responseTask);

                // The list reloads only on a non-null response whose Error flag is false; any
                // other response leaves the list unchanged and shows no message.
                if (response != null && !response.Error)
                {
                    Dialog.ShowToast(response.Message);
                    InvokeLoadMyAddressCommand();
                }                
            }
            catch (Exception)
            {
                Dialog.ShowToast(Resources.AppResources.error_msj);
            }            
        }

        private void ByDefaulAddrTask(AddressItem address, CancellationToken ct)
        {
            var options = new ConfirmConfig()
            {
                CancelText = "No",
                OkText = "Si",
                Title = "Cambiar dirección",
                Message = "¿Deseas usar (" + address.Tag + ") como dirección por defecto?",
                OnAction = async (result) =>
                {
                    if (result)
                    {
                        await OnByDefaulTask(address.ToAddress(), ct);
                    }
                }
            };

            Dialog.Confirm(options);
        }

        private async Task OnByDefaulTask(Address address, CancellationToken ct)
        {
            try
            {
                var responseTask = _accountService.ByDefaultAddress(address, ct);

                var response = await this.DoRun(() => responseTask);

                // The set-default response is used as the full address list, so the rows are
                // rebuilt from it without calling GetMyAddresses again.
                var items = response?.Safe().Select(a => a.ToAddressItem(EditAddrCommand, DeleteAddrCommand, ByDefaulAddrCommand)).ToList();

                // IsVisible is not touched here, so the empty-list flag keeps whatever value the
                // last load gave it.
                TotalReccord = items.Count;
                MyAddress.Clear();
                MyAddress.AddRange(items.Safe());

            }
            catch (Exception)
            {
                Dialog.ShowToast(Resources.AppResources.error_msj);
            }
        }        

        private void InvokeLoadMyAddressCommand()
        {
            // Start emits one Unit. ObserveOn moves the Clear and the command call onto the UI
            // thread. InvokeCommand runs LoadMyAddressCommand only if it can execute, so the
            // reload is skipped while a load through that command is still running.
            Observable
            .Start(() => { })
            .ObserveOn(RxApp.MainThreadScheduler)
            .Do((X) => MyAddress.Clear())
            .InvokeCommand(LoadMyAddressCommand);
        }

        private async Task LoadMyAddressTask(CancellationToken ct)
        {
            try
            {
                MyAddress.Clear();
                var responseTask = _accountService.GetMyAddresses(ct);
                var response = await this.DoRun(() => responseTask);

                // A non-empty result fills the list and hides the empty flag; an empty one only
                // raises IsVisible.
                if (response.Count() > 0)
                {
                    var items = response?.Safe().Select(a => a.ToAddressItem(EditAddrCommand,DeleteAddrCommand, ByDefaulAddrCommand)).ToList();

                    TotalReccord = items.Count;

                    MyAddress.AddRange(items.Safe());
                    IsVisible = false;
                }
                else
                {
                    IsVisible = true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[MyOrdersViewModel.LoadMyAddressTask()] App Crashed: {ex}");
                Dialog.ShowToast(Resources.AppResources.error_msj);
            }

        }       
       

        public override async Task OnAppearing()
        {
            // Calls the task directly rather than through LoadMyAddressCommand, so this load does
            // not affect the command's executing state.
            await LoadMyAddressTask(CancellationToken.None);
        }
    }
}
