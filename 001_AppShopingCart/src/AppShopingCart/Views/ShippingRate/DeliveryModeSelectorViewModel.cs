/*
 * Queries the cart service for shipping rates when the page appears and publishes whether express
 * delivery is available. The flag goes through a subject that the page subscribes to. Any failure
 * shows an error toast instead of pushing a value.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services;
using AppShopingCart.Resources;

namespace AppShopingCart.Views.ShippingRate
{
    public class DeliveryModeSelectorViewModel : BaseViewModel
    {
        public IObservable<bool> IsExpressDeliveryEnabled { get => _isExpressDeliveryEnabled.AsObservable(); }

        /// <summary>
        /// A plain subject with no replay, so only observers subscribed before OnNext receive the
        /// flag.
        /// </summary>
        private readonly ISubject<bool> _isExpressDeliveryEnabled = new Subject<bool>();

        private readonly ICartService _cartService;
        public DeliveryModeSelectorViewModel(ICartService cartService)
        {
            _cartService = cartService;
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
                var res = await DoRun(() => _cartService.GetShippingRates(ct));
                // True only if at least one rate has type "DE" and is active; an empty rate list
                // yields false.
                var isEnabled = res.ShippingRates.Any(r => r.ShippingRateType == "DE" && r.IsActive);
                _isExpressDeliveryEnabled.OnNext(isEnabled);
            }
            catch(Exception e)
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
            
        }
    }
}
