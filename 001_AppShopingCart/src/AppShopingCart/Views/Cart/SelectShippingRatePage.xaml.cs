using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Models.Catalog;
using AppShopingCart.Core.Models.Loyalty;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Models.Stores;
using AppShopingCart.Core.Services;
using AppShopingCart.Resources;
using AppShopingCart.Utils;
using AppShopingCart.Utils.Navigation.PopupNavigation;
using AppShopingCart.Utils.ViewUtils;
using FluentValidation;
using Microsoft.AppCenter.Crashes;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace AppShopingCart.Shop
{
#if false // the page is App/Views/Cart/SelectShippingRatePage.xaml.cs
    public partial class SelectShippingRatePage : TabbedPage
	{
		public SelectShippingRateViewModel ViewModel => BindingContext as SelectShippingRateViewModel;

        protected override async void OnAppearing()
        {   
            base.OnAppearing();
            
            await ViewModel.OnAppearing();
        }
    }
#endif

    public class SelectShippingRateViewModel : BaseViewModel
    {
        private readonly ICartService _cartService;

        private string currentLocationId;
        private string currentPickupId;
        private string currentAddressId;
        private string currentExpressAddressId;

        private CartShippingRate _sr;
        #region Commands and observables

        private readonly ISubject<bool> _isExpressDeliveryEnabled;

        [Reactive] public CustomObservableCollection<SelectItemObject> ExpressAddresses { get; set; } = new CustomObservableCollection<SelectItemObject>();
        [Reactive] public CustomObservableCollection<SelectItemObject> DeliveryAddresses { get; set; } = new CustomObservableCollection<SelectItemObject>();
        [Reactive] public CustomObservableCollection<SelectItemObject> ListLocations { get; set; } = new CustomObservableCollection<SelectItemObject>();
        public IObservable<bool> IsExpressDeliveryEnabled => _isExpressDeliveryEnabled.AsObservable();
        [Reactive] public CustomObservableCollection<SelectItemObject> ListContacts { get; set; } = new CustomObservableCollection<SelectItemObject>();
        public ReactiveCommand<SelectItemObject, Unit> DeliveryAddressSelectedCommand { get; }
        public ReactiveCommand<SelectItemObject, Unit> ExpressAddressSelectedCommand { get; }

        public ReactiveCommand<SelectItemObject, Unit> LocationSelectedCommand { get; set; }
        public ReactiveCommand<SelectItemObject, Unit> ContactSelectedCommand { get; set; }

        public ReactiveCommand<Unit, Unit> SavePickupCommand { get; set; }
        public ReactiveCommand<Unit, Unit> SaveDeliveryCommand { get; set; }
        public ReactiveCommand<Unit, Unit> SaveExpressCommand { get; set; }
        public ReactiveCommand<Unit, Unit> LoadCommand { get; set; }
        public ReactiveCommand<Address, Unit> ItemSelectedCommand { get; set; }

        private Subject<ShippingRateCurrent> _ShippingRateSelectedSubject;

        public IObservable<ShippingRateCurrent> ShippingRateSelected => _ShippingRateSelectedSubject.AsObservable();

        #endregion

        public SelectShippingRateViewModel(IAccountService accountService, ICartService cartService)
        {
            _cartService = cartService;
            _isExpressDeliveryEnabled = new Subject<bool>();
            _ShippingRateSelectedSubject = new Subject<ShippingRateCurrent>();
            DeliveryAddressSelectedCommand = ReactiveCommand.Create<SelectItemObject>(DeliveryAddressdSelectedObservable);
            ExpressAddressSelectedCommand = ReactiveCommand.Create<SelectItemObject>(ExpressAddressdSelectedObservable);
            LocationSelectedCommand = ReactiveCommand.Create<SelectItemObject>(LocationSelectedObservable);
            ContactSelectedCommand = ReactiveCommand.Create<SelectItemObject>(ContactSelectedObservable);
            SavePickupCommand = ReactiveCommand.CreateFromTask(SavePickupTask);
            SaveDeliveryCommand = ReactiveCommand.CreateFromTask(SaveDeliveryTask);
            SaveExpressCommand = ReactiveCommand.Create(SaveExpress);
        }
        /// <summary>
        /// parametros
        /// </summary>
        /// <param name="parameters"></param>
        protected override void OnNavigatedTo(Utils.Parameters parameters)
        {
            currentPickupId = ParametersHelper.Get(parameters, nameof(CartShipping.PickupId), "");
            currentAddressId = ParametersHelper.Get(parameters, nameof(CartShipping.AddressId), "");
            currentExpressAddressId = ParametersHelper.Get(parameters, nameof(CartShipping.ExpressAddressId), "");
            currentLocationId = ParametersHelper.Get(parameters, nameof(CartShipping.LocationId), "");

        }

        public override void LoadOnce()
        {
            base.LoadOnce();
        }


        public override async Task OnAppearing()
        {
            await base.OnAppearing();
            await LoadTask(CancellationToken.None);
        }

        private async Task LoadTask(CancellationToken ct)
        {
            try
            {
                _sr = await DoRun(() => _cartService.GetShippingRates(ct));

                bool isExpressDeliveryEnabled = 
                    _sr.ShippingRates.Any(r => r.ShippingRateType == "DE" && r.IsActive);
                _isExpressDeliveryEnabled.OnNext(isExpressDeliveryEnabled);
               
                ListContacts.Clear();
                ListLocations.Clear();
                List<SelectItemObject> listLocations = _sr.Locations.Select(l => new SelectItemObject
                {
                    Id = l.LocationId,
                    DisplayName = l.Name,
                    DisplayDesc = l.Address,
                    IsSelected = l.LocationId.Equals(currentLocationId),
                }).ToList();

                List<SelectItemObject> listContacts = _sr.Pickup.Select(l => new SelectItemObject
                {
                    Id = l.Id,
                    DisplayName = l.Tag,
                    DisplayDesc = l.DisplayName,
                    IsSelected = l.Id.Equals(currentPickupId),
                }).ToList();

                ExpressAddresses.Clear();
                DeliveryAddresses.Clear();

                IEnumerable<SelectItemObject> listExpressAddresses = _sr.Address.Safe().Where(a => a.ShippingType == "DE").Select(l => new SelectItemObject
                {
                    Id = l.AddressId,
                    DisplayName = l.Tag,
                    DisplayDesc = l.DisplayAddress,
                    IsSelected = l.AddressId.Equals(currentExpressAddressId),
                    MsjUnavailable = AppResources.items_no_cobertura,
                    IsAvailable = l.Coverage,
                });
                IEnumerable<SelectItemObject> listDeliveryAddresses = _sr.Address.Safe().Where(a => a.ShippingType == "D").Select(l => new SelectItemObject
                {
                    Id = l.AddressId,
                    DisplayName = l.Tag,
                    DisplayDesc = l.DisplayAddress,
                    IsSelected = l.AddressId.Equals(currentAddressId),
                    MsjUnavailable = AppResources.items_no_cobertura,
                    IsAvailable = l.Coverage,
                });

                ExpressAddresses.AddRange(listExpressAddresses);
                DeliveryAddresses.AddRange(listDeliveryAddresses);
                if (listLocations.Count > 0)
                {
                    if (!listLocations.Any(a => a.IsSelected))
                    {
                        listLocations.First().IsSelected = true;
                        currentLocationId = listLocations.First().Id;
                    }
                }

                if (listContacts.Count > 0)
                {
                    if (!listContacts.Any(a => a.IsSelected))
                    {
                        listContacts.First().IsSelected = true;
                        currentPickupId = listContacts.First().Id;
                    }
                }

                if (ExpressAddresses.Count > 0)
                {
                    if (!ExpressAddresses.Any(a => a.IsSelected))
                    {
                        ExpressAddresses.First().IsSelected = true;
                        currentExpressAddressId = ExpressAddresses.First().Id;
                    }
                }


                if (DeliveryAddresses.Count > 0)
                {
                    if (!DeliveryAddresses.Any(a => a.IsSelected))
                    {
                        DeliveryAddresses.First().IsSelected = true;
                        currentAddressId = DeliveryAddresses.First().Id;
                    }
                }


                ListLocations.AddRange(listLocations);
                ListContacts.AddRange(listContacts);
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        private void DeliveryAddressdSelectedObservable(SelectItemObject ItemObject)
        {
            try
            {
                if (currentAddressId != ItemObject?.Id)
                {
                    currentAddressId = ItemObject.Id;

                    DeliveryAddresses.FirstOrDefault(a => a.IsSelected).IsSelected = false;
                    DeliveryAddresses.FirstOrDefault(a => a.Id.Equals(currentAddressId)).IsSelected = true;
                }
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        private void ExpressAddressdSelectedObservable(SelectItemObject item)
        {
            try
            {
                if (currentExpressAddressId != item?.Id)
                {
                    currentExpressAddressId = item.Id;

                    ExpressAddresses.FirstOrDefault(a => a.IsSelected).IsSelected = false;
                    ExpressAddresses.FirstOrDefault(a => a.Id.Equals(currentExpressAddressId)).IsSelected = true;
                }
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        private void LocationSelectedObservable(SelectItemObject ItemObject)
        {
            try 
            { 
                if (currentLocationId != ItemObject?.Id)
                {
                    currentLocationId = ItemObject.Id;

                    ListLocations.FirstOrDefault(a => a.IsSelected).IsSelected = false;
                    ListLocations.FirstOrDefault(a => a.Id.Equals(currentLocationId)).IsSelected = true;
                }
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
         }

        private void ContactSelectedObservable(SelectItemObject ItemObject)
        {
            try 
            { 
                if (currentPickupId != ItemObject?.Id)
                {
                    currentPickupId = ItemObject.Id;

                    ListContacts.FirstOrDefault(a => a.IsSelected).IsSelected = false;
                    ListContacts.FirstOrDefault(a => a.Id.Equals(currentPickupId)).IsSelected = true;
                }
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        private async Task SavePickupTask(CancellationToken ct)
        {
            try
            {
                var sp = _sr.ShippingRates.FirstOrDefault(x => x.ShippingRateType.Equals("P"));
                Pickup pickup = _sr.Pickup.FirstOrDefault(x => x.Id.Equals(currentPickupId));
                Location location = _sr.Locations.FirstOrDefault(x => x.LocationId.Equals(currentLocationId));

                if (null == sp)
                {
                    Dialog.ShowAlert(AppResources.title_site, "Debe seleccionar un tienda de pickup");
                    return;
                }

                ShippingRateCurrent shippingRateCurrent = new ShippingRateCurrent
                {
                    LocationId = currentLocationId,
                    LocationAddress = location.Address,
                    LocationName = location.Name,
                    PickupId = currentPickupId,
                    Pickup = pickup.DisplayName,
                    PickupTag = pickup.Tag,
                    ShippingRateId = sp.ShippingRateId,
                    ShippingRate = sp.Name,
                    ShippingRateType = sp.ShippingRateType,
                    AddressId = currentAddressId
                };
                Kart.SelectedShippingRate(shippingRateCurrent);
                _ShippingRateSelectedSubject.OnNext(shippingRateCurrent);
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        private async Task SaveDeliveryTask(CancellationToken ct)
        {
            try
            {
                ShippingRateAddress address = _sr.Address.FirstOrDefault(x => x.AddressId.Equals(currentAddressId));
                var s = _sr.ShippingRates.FirstOrDefault(x => x.ShippingRateType.Equals("D"));

                if (null == s)
                {
                    Dialog.ShowAlert(AppResources.title_site, "debe seleccionar una dirección para delivery");
                    return;
                }

                ShippingRateCurrent shippingRateCurrent = new ShippingRateCurrent
                {
                    AddressId = address.AddressId,
                    AddressTag = address.Tag,
                    AddressName =  address.DisplayAddress,
                    AddressSector = address.Sector,
                    PickupId = currentPickupId,
                    ShippingRateId = s.ShippingRateId,
                    ShippingRate = s.Name,
                    ShippingRateType = s.ShippingRateType,
                };
                Kart.SelectedShippingRate(shippingRateCurrent);
                _ShippingRateSelectedSubject.OnNext(shippingRateCurrent);
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        private void SaveExpress()
        {
            try
            {
                ShippingRateAddress address = _sr.Address.FirstOrDefault(x => x.AddressId.Equals(currentExpressAddressId));
                var s = _sr.ShippingRates.FirstOrDefault(x => x.ShippingRateType.Equals("DE"));

                if (null == s)
                {
                    Dialog.ShowAlert(AppResources.title_site, "debe seleccionar una dirección para delivery");
                    return;
                }

                ShippingRateCurrent shippingRateCurrent = new ShippingRateCurrent
                {
                    AddressId = address.AddressId,
                    AddressTag = address.Tag,
                    AddressName = address.DisplayAddress,
                    AddressSector = address.Sector,
                    PickupId = currentPickupId,
                    ShippingRateId = s.ShippingRateId,
                    ShippingRate = s.Name,
                    ShippingRateType = s.ShippingRateType,
                };
                Kart.SelectedShippingRate(shippingRateCurrent);
                _ShippingRateSelectedSubject.OnNext(shippingRateCurrent);
            }
            catch
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }
    }
}
