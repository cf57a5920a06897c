/*
 * Builds the app's dependency container on Splat's Locator: one bootstrap instance, reached
 * through Current, registers services as shared instances and then registers a factory for each
 * view model. Run must be called before any view model is resolved, because the view model
 * factories and BaseViewModel's constructor read services back out of the same Locator. Services
 * are created eagerly and in dependency order, so each constructor finds its inputs already
 * registered. View model factories are lazy: each one builds a fresh instance and looks up its
 * services at resolve time. The IsInitialized flag turns later Run calls into no-ops.
 */
using AppShopingCart.Account;
using AppShopingCart.Constants;
using AppShopingCart.Controls;
using AppShopingCart.Core.Services;
using AppShopingCart.Services;
using AppShopingCart.Services.Interfaces;
using AppShopingCart.ViewModels.Shop;
using AppShopingCart.Views;
using AppShopingCart.Views.Account;
using AppShopingCart.Views.Stores;
using System;
using AppShopingCart.Views.Popups;
using AppShopingCart.Products;
using System.Reactive.Linq;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Services.Interface;
using AppShopingCart.Interfaces;
using AppShopingCart.Shop;
using AppShopingCart.Tools;
using Splat;
using Xamarin.Forms;
using AppShopingCart.Views.Orders;
using AppShopingCart.Views.Cash;
using AppShopingCart.Views.ShippingRate;
using AppShopingCart.ViewModels.Stores;

namespace AppShopingCart
{
    public sealed class AppBoostrapper : IEnableLogger
    {
        #region constructor

        static readonly AppBoostrapper _current;

        /// <summary>
        /// The static constructor creates the single instance once, the first time the type is
        /// used. Together with the private constructor, this makes Current the only way to get it.
        /// </summary>
        static AppBoostrapper()
        {
            _current = new AppBoostrapper();
        }

        AppBoostrapper()
        {

        }

        public static AppBoostrapper Current => _current;

        /// <summary>
        /// Set only at the end of Run, after both registration passes finish. If either pass
        /// throws, it stays false and a later Run repeats both passes.
        /// </summary>
        public bool IsInitialized { get; private set; }


        #endregion

        public void Run(RunEnvironment runEnvironment)
        {
            // A second call returns here, so the constant service instances registered the first
            // time are not replaced.
            if (IsInitialized) return;
            // Services go first so that anything resolved after Run finds them. The view model
            // lambdas registered next do not touch the Locator until they are invoked.
            RegisterServices(runEnvironment);
            RegisterViewModels();
            IsInitialized = true;
        }

        #region private methods
        /// <summary>
        /// Each lambda is stored, not run. Every resolve of a view model type calls it again,
        /// producing a new view model whose constructor arguments are looked up at that moment.
        /// BaseViewModel's constructor also resolves the session, bus, dialog, IKart and analytics
        /// services, so those must already be registered by then.
        /// </summary>
        void RegisterViewModels()
        {
            RegisterViewModel(() => new AddressViewModel(Get<IAccountService>()));
            RegisterViewModel(() => new ContactViewModel(Get<IAccountService>()));
            RegisterViewModel(() => new MyAddressesViewModel(Get<IAccountService>()));
            RegisterViewModel(() => new MyCreditCartsViewModel(Get<IAccountService>()));
            RegisterViewModel(() => new CreditCardViewModel(Get<IAccountService>()));
            RegisterViewModel(() => new ProfileEditViewModel(Get<IAccountService>()));
            RegisterViewModel(() => new PasswordChangeViewModel(Get<IAccountService>()));
            RegisterViewModel(() => new ProfileViewModel(Get<IAccountService>()));
            RegisterViewModel(() => new SelectSectorViewModel(Get<IAccountService>()));
            RegisterViewModel(() => new CancelAcountConfirmationViewModel(Get<IAccountService>(), Get<ICachingService>()));

            RegisterViewModel(() => new CategoryViewModel(Get<IAccountService>(), Get<ICartService>(), Get<IProductService>(), Get<IKart>()));
            RegisterViewModel(() => new GondolaViewModel(Get<IProductService>(), Get<ISettingService>(), Get<ICartService>(), Get<IKart>(), Get<ICachingService>()));
            RegisterViewModel(() => new MyOrdersViewModel(Get<IAccountService>(), Get<ICartService>(), Get<IKart>()));
            RegisterViewModel(() => new MyProductsViewModel(Get<IAccountService>(), Get<ICartService>(), Get<IProductService>(), Get<IKart>()));
            RegisterViewModel(() => new SearchProductViewModel(Get<IAccountService>(), Get<ICartService>(), Get<IProductService>(), Get<IKart>(), Get<ICachingService>()));
            RegisterViewModel(() => new MyListsViewModel(Get<IAccountService>(), Get<ICartService>(), Get<IKart>()));
            RegisterViewModel(() => new MyListItemsViewModel(Get<IAccountService>(), Get<ICartService>(), Get<IProductService>(), Get<IKart>()));
            RegisterViewModel(() => new CreateListPopUpViewModel());
            RegisterViewModel(() => new ListContactsPopupViewmodel(Get<ICartService>()));
            RegisterViewModel(() => new CapturePointsViewModel(Get<IAccountService>()));
            RegisterViewModel(() => new ForgotPwdViewModel(Get<IAccountService>()));
            RegisterViewModel(() => new LoginViewModel(Get<ISessionService>(), Get<ISalesforceMarketingService>()));
            RegisterViewModel(() => new RegisterViewModel(Get<IAccountService>()));
            RegisterViewModel(() => new ModifyViewModel(Get<IAccountService>(), Get<IProductService>()));
            RegisterViewModel(() => new ProductOfferListViewModel(Get<IAccountService>(), Get<ICartService>(), Get<IProductService>(), Get<ICachingService>(), Get<IKart>()));
            RegisterViewModel(() => new ProductViewModel(Get<IProductService>(), Get<ICartService>(), Get<IKart>(), Get<IAccountService>()));
            RegisterViewModel(() => new MasterViewModel(Get<IKart>()));

            RegisterViewModel(() => new CartViewModel(Get<ICartService>(), Get<IAccountService>()));
            RegisterViewModel(() => new CheckoutViewModel(Get<ICartService>(), Get<IAccountService>()));
            RegisterViewModel(() => new SelectCardViewModel(Get<IAccountService>(), Get<ICartService>()));
            RegisterViewModel(() => new SelectShippingRateViewModel(Get<IAccountService>(), Get<ICartService>()));
            RegisterViewModel(() => new SelectAddressViewModel(Get<IAccountService>(), Get<ICartService>()));
            RegisterViewModel(() => new SelectTimeSlotViewModel(Get<IAccountService>(), Get<ICartService>()));

            RegisterViewModel(() => new NotificationsViewModel(Get<ICartService>()));
            RegisterViewModel(() => new LoyaltyViewModel(Get<IAccountService>()));

            RegisterViewModel(() => new DeliverySelectorViewModel(Get<IAccountService>(), Get<ICartService>()));
            RegisterViewModel(() => new PickupSelectViewModel(Get<IStoreService>(), Get<ICartService>()));

            RegisterViewModel(() => new PickTitleViewModel(Get<IKart>()));

            RegisterViewModel(() => new OrderConfirmationViewModel(Get<ICartService>()));

            RegisterViewModel(() => new PayOrderViewModel(Get<ICartService>()));

            RegisterViewModel(() => new QuanemexCashViewModel());
            RegisterViewModel(() => new CashCheckoutViewModel(Get<ICartService>()));

            RegisterViewModel(() => new OurStoresViewModel(Get<IStoreService>()));

            RegisterViewModel(() => new ExpressSelectorViewModel(Get<ICartService>(), Get<IAccountService>()));
            RegisterViewModel(() => new DeliveryModeSelectorViewModel(Get<ICartService>()));
        }

        /// <summary>
        /// Thin wrapper over the read-only locator, used both during registration and inside the
        /// factory lambdas.
        /// </summary>
        T Get<T>()
        {
            return Locator.Current.GetService<T>();
        }

        /// <summary>
        /// T is inferred from the lambda's return type, so each view model is keyed by its concrete
        /// class rather than by an interface.
        /// </summary>
        void RegisterViewModel<T>(Func<T> factory)
        {
            Locator.CurrentMutable.Register(factory);
        }

        /// <summary>
        /// Registers one shared instance under T. Callers pass T explicitly so the service is keyed
        /// by its interface; for example, RegisterService&lt;IKart&gt;(new Kart()) makes every
        /// Get&lt;IKart&gt;() return that same Kart.
        /// </summary>
        void RegisterService<T>(T value)
        {
            Locator.CurrentMutable.RegisterConstant(value);
        }

        void RegisterServices(RunEnvironment runEnvironment)
        {
            // The device ID comes from the platform implementation of IGetDeviceInfo through
            // Xamarin's DependencyService, before DeviceService needs it.
            var deviceId = DependencyService.Get<IGetDeviceInfo>().GetDeviceID();

            // These six services take no other registered service in their constructors. They are
            // registered first so the services below can resolve them.
            RegisterService<IDialogService>(new DialogService());
            RegisterService<IKart>(new Kart());
            RegisterService<IBus>(new Bus());
            RegisterService<IEnvironmentService>(new EnvironmentService(runEnvironment));
            RegisterService<IDeviceService>(new DeviceService(deviceId));
            RegisterService<ICachingService>(new CachingService());

            // SessionService is built from four earlier registrations and must precede the
            // product, cart, account, store and setting services, which all receive it. Placed
            // below them, Get would not find it when they are constructed.
            RegisterService<ISessionService>(new SessionService(
                    Get<IEnvironmentService>(),
                    Get<IDeviceService>(),
                    Get<ICachingService>(),
                    Get<IKart>())
                );

            RegisterService<IProductService>(new ProductService(
                Get<IEnvironmentService>(),
                Get<IDeviceService>(),
                Get<ICachingService>(),
                Get<ISessionService>()));

            RegisterService<ICartService>(new CartService(
                 Get<IEnvironmentService>(),
                 Get<IDeviceService>(),
                 Get<ISessionService>()));

            RegisterService<IAccountService>(new AccountService(
                 Get<IEnvironmentService>(),
                 Get<IDeviceService>(),
                 Get<ISessionService>()));

            RegisterService<IStoreService>(new StoreService(
                Get<IEnvironmentService>(),
                Get<IDeviceService>(),
                Get<ISessionService>()));

            RegisterService<ISettingService>(new SettingService(
                Get<IEnvironmentService>(),
                Get<IDeviceService>(),
                Get<ICachingService>(),
                Get<ISessionService>()));


            // Platform implementations are fetched from Xamarin's DependencyService and
            // re-registered in the Locator. This lets view models, such as LoginViewModel and
            // BaseViewModel, resolve them the same way as the other services.
            RegisterService<ISalesforceMarketingService>(DependencyService.Get<ISalesforceMarketingService>());

            RegisterService<IFirebaseAnalyticsService>(DependencyService.Get<IFirebaseAnalyticsService>());
        }
        #endregion
    }
}
