/*
 * Backs the home screen. It loads categories and banners once and caches the categories, and it
 * keeps the cart balance, shipping rate and notification count current. The gondola load runs from
 * LoadOnce. The balance refresh runs on every Session.CurrentUser emission and on every
 * appearance. Both go through DoRun. Home errors show a toast, while balance errors are silently
 * dropped.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Models.Cart;
using AppShopingCart.Core.Models.Product;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services;
using AppShopingCart.Extensions;
using AppShopingCart.Utils;
using Genesis.Logging;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using Xamarin.Forms.Extended;

using static AppShopingCart.App;

namespace AppShopingCart
{
    public class GondolaViewModel : BaseViewModel
    {
        readonly IProductService _productService;
        readonly ISettingService _settingService;
        readonly ICartService _cartService;
        readonly IKart _kart;
        readonly ICachingService _cachingService;

        /// <summary>
        /// True whenever Session.CurrentUser holds a non-null user.
        /// </summary>
        [Reactive] public bool IsAuthenticated { get; private set; }
        [Reactive] public int Notifications { get; set; }
        [Reactive] public bool ShowShippingRate { get; set; }
        [Reactive] public string ShippingRate { get; set; }
        [Reactive] public string ShippingRateTag { get; set; }

        [Reactive] public bool HasBanners { get; set; }

        [Reactive] public Balance Balance { get; set; }

        [Reactive] public CustomObservableCollection<Category> Categories { get; set; }
        [Reactive] public CustomObservableCollection<Banner> Banners { get; set; }


        public ReactiveCommand<Unit, Unit> GetGondolasCommand { get; private set; }
        public ReactiveCommand<Unit, Unit> RefreshBalanceCommand { get; private set; }


        #region Constructors

        public GondolaViewModel(IProductService productService,
                                ISettingService settingService,
                                ICartService cartService,
                                IKart kart,
                                ICachingService cachingService)
        {
            ShowLoading = true;

            _productService = productService;
            _settingService = settingService;
            _cartService = cartService;
            _cachingService = cachingService;
            _kart = kart;
            HasBanners = false;
            GetGondolasCommand = ReactiveCommand.CreateFromTask(GetGondolasTask);
            RefreshBalanceCommand = ReactiveCommand.CreateFromTask(RefreshBalanceTask);
            Categories = new CustomObservableCollection<Category>();
            Banners = new CustomObservableCollection<Banner>();
            // Starts as an empty Balance so bindings have an object before the first refresh
            // completes.
            Balance = new Balance();


            Session.CurrentUser
                   .Select(a => a != null)
                   .Subscribe(b =>
                   {
                       IsAuthenticated = b;
                   });

            // Every CurrentUser emission, including null, refreshes the balance. ReactiveUI's
            // InvokeCommand skips the call while a refresh is still running.
            Session.CurrentUser
                   .Select(_ => Unit.Default)
                   .InvokeCommand(this, vm => vm.RefreshBalanceCommand);
        }
        #endregion

        
        public override void LoadOnce()
        {
            base.LoadOnce();

            // The empty action runs on the main-thread scheduler, and its completion triggers
            // GetGondolasCommand, once per LoadOnce call.
            Observable.Start(() =>
            {

            }, RxApp.MainThreadScheduler).InvokeCommand(this, vm => vm.GetGondolasCommand);
        }


        public override async Task OnAppearing()
        {
            await base.OnAppearing();

            // With no scheduler given, the action runs on Rx's default scheduler; the single
            // result passes through a 600 ms Throttle before invoking RefreshBalanceCommand.
            Observable.Start(() =>
                      {

                      })
                      .Throttle(TimeSpan.FromMilliseconds(600))   //600ms
                      .InvokeCommand(this, vm => vm.RefreshBalanceCommand);
        }

        async Task GetGondolasTask(CancellationToken ct)
        {
            try
            {
                // The old categories are cleared before the fetch, so they stay empty if GetHome
                // throws or returns null.
                this.Categories?.Clear();

                var home = await DoRun(() => _settingService.GetHome(ct, true));
                if (home == null) return;   // a guest is sent to sign in first
                // The collections are replaced rather than refilled; because they are [Reactive]
                // properties, the assignment notifies bindings.
                Categories = new CustomObservableCollection<Category>(home.Categories);
                Banners = new CustomObservableCollection<Banner>(home.Banners);
                // For example, 0 banners gives false and 2 banners gives true.
                HasBanners = !Banners.Count.Equals(0);

                // The collections are already updated, so a caching failure only shows the toast
                // and leaves the screen populated.
                await _cachingService.SaveAsync("Categories", Categories);      //guardo las cateforias en el catche

            }
            catch(Exception e)
            {
                // The raw exception message is shown to the user.
                Dialog.ShowToast(e.Message);
            }
        }


        async Task RefreshBalanceTask(CancellationToken ct)
        {
            // Any exception is swallowed, and the previous Balance and shipping values remain on
            // screen.
            try
            {
                await DoRun(async () =>
                {
                    var sb = await _cartService.GetBalanceAsync(ct);
                    Balance = sb;
                    // The shipping rate becomes visible after the first successful balance fetch
                    // and is never hidden again here.
                    ShowShippingRate = true;
                    ShippingRate = sb.ShippingRate;
                    ShippingRateTag = sb.ShippingRateTag;
                    Notifications = sb?.Notifications ?? 0;
                    // The kart total follows the balance's OrderAmount, defaulting to 0.0 when sb
                    // is null.
                    await _kart.RefreshCartAmount(sb?.OrderAmount ?? 0.0M);

                    return true;
                });
            }
            catch(Exception)
            {
                // ignore error here and continue
            }
        }

    }
}
