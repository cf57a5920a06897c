/*
 * Base class for the app's ReactiveUI view models. Its constructor pulls shared services out of
 * Splat's Locator, so it must run after AppBoostrapper has registered them. It also subscribes to
 * connectivity changes through a weak reference, so the static event does not keep the view model
 * alive. NavigateTo hands parameters to OnNavigatedTo, and OnAppearing runs the load hooks once.
 * DoRun wraps async work with busy state and an optional loading dialog, turns known failures into
 * alerts, a login redirect or silence, and rethrows anything else.
 */
using Acr.UserDialogs;
using AppShopingCart.Core.Exceptions;
using AppShopingCart.Core.Services;
using AppShopingCart.Interfaces;
using AppShopingCart.Resources;
using AppShopingCart.Services.Interfaces;
using AppShopingCart.Utils;
using Microsoft.AppCenter.Crashes;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace AppShopingCart
{
    public abstract class BaseViewModel : ReactiveObject, IViewModel
    {
        /// <summary>
        /// Lets the login page be shown only once per view model. The first
        /// AuthenticationRequiredException clears it, and later ones are swallowed without a
        /// redirect.
        /// </summary>
        bool _login = true;
        private bool _loaded;
        /// <summary>
        /// Kept so the finalizer can remove the same delegate the constructor added.
        /// </summary>
        private EventHandler<ConnectivityChangedEventArgs> _connectivityHandler;

        protected Parameters Parameters { get; set; }

        protected ISessionService Session { get; }

        protected IBus Bus { get; }

        protected IDialogService Dialog { get; }

        protected IFirebaseAnalyticsService FirebaseAnalytics { get; }

        protected IKart Kart { get; }

        /// <summary>
        /// ReactiveUI.Fody weaves change notification into [Reactive] properties; ShowLoading and
        /// Page are plain properties and raise none.
        /// </summary>
        [Reactive]
        public bool IsConnectedToInternet { get; protected set; }
        protected bool AllowedUnauthenticated { get; set; }
        public int Page { get; set; }

        /// <summary>
        /// Decides whether DoRun shows and hides the loading dialog, so set it before calling
        /// DoRun.
        /// </summary>
        public bool ShowLoading { get; set; } = false;

        [Reactive]
        public bool IsBusy { get; set; }

        /// <summary>
        /// LoadOnce and then LoadOnceAsync run on the first appearance only. _loaded is set after
        /// the await, so if either hook throws, the flag stays false and the next OnAppearing tries
        /// again.
        /// </summary>
        public virtual async Task OnAppearing()
        {
            if (!_loaded)
            {
                LoadOnce();
                await LoadOnceAsync();

                _loaded = true;
            }
        }

        public virtual async Task LoadOnceAsync()
        {
        }

        public virtual void LoadOnce()
        {
        }

        /// <summary>
        /// A null argument becomes an empty Parameters, so neither the Parameters property nor
        /// OnNavigatedTo ever sees null.
        /// </summary>
        public void NavigateTo(Parameters parameters)
        {
            Parameters = parameters ?? new Parameters();

            OnNavigatedTo(Parameters);
        }


        public void NavigateTo()
        {


            Parameters = new Parameters();

            OnNavigatedTo(Parameters);
        }

        protected virtual void OnNavigatedTo(Parameters parameters)
        {
        }

        public BaseViewModel()
        {
            Session = Locator.Current.GetService<ISessionService>();
            Bus = Locator.Current.GetService<IBus>();
            Dialog = Locator.Current.GetService<IDialogService>();
            Kart = Locator.Current.GetService<IKart>();
            FirebaseAnalytics = Locator.Current.GetService<IFirebaseAnalyticsService>();


            // Initial value read here; later updates come from the handler.
            IsConnectedToInternet = Connectivity.NetworkAccess == NetworkAccess.Internet;
            // A direct handler on the static ConnectivityChanged event would keep the view model
            // alive. Routing through a weak reference lets it be collected, and the next event
            // then finds no target and the handler removes itself.
            var weakSelf = new WeakReference<BaseViewModel>(this);
            // Declared before assignment so the lambda can refer to itself when unsubscribing.
            EventHandler<ConnectivityChangedEventArgs> handler = null;
            handler = (s, e) =>
            {
                if (weakSelf.TryGetTarget(out var vm))
                    vm.Connectivity_ConnectivityChanged(s, e);
                else
                    Connectivity.ConnectivityChanged -= handler;
            };
            _connectivityHandler = handler;
            Connectivity.ConnectivityChanged += handler;
        }

        /// <summary>
        /// Also unsubscribes on finalization, which covers collection before any connectivity event
        /// arrives.
        /// </summary>
        ~BaseViewModel()
        {
            Connectivity.ConnectivityChanged -= _connectivityHandler;
        }

        /// <summary>
        /// Handled failures end quietly, with IsBusy reset and the dialog hidden in finally. Only
        /// exceptions outside the listed types are reported to App Center and rethrown.
        /// </summary>
        protected async Task DoRun(Func<Task> task)
        {

            try
            {
                IsBusy = true;
                if (ShowLoading)
                    Dialog.ShowLoading(string.Empty);

                await task();
                IsBusy = false;
            }

            catch (NotConnectedToInternetException e)
            {
                // ShowMessage lets the thrower suppress the alert; in either case the exception is
                // not propagated.
                if (e.ShowMessage)
                {
                    Dialog.ShowAlert(AppResources.title_site, $"Para continuar necesita estar conectado al internet. Verifique su conexion e intente de nuevo.");
                }
            }
            catch (TaskCanceledException e)
            {
            }
            catch (AuthenticationRequiredException e)
            {
                // Redirects only when the running Application is App and this view model has not
                // redirected before.
                if (Application.Current is App app &&
                            _login == true)
                {
                    app.ShowLoginPage();
                    _login = false;
                }
            }
            catch (ApiHandledException e)
            {
                Dialog.ShowAlert(AppResources.title_site, $"{e.Message}");
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                Console.WriteLine($"[BaseViewModel.DoRun()] App Crashed: {ex}");
                Console.WriteLine($"[BaseViewModel.DoRun()] App Crashed: {ex?.StackTrace}");

                throw;
            }
            finally
            {
                IsBusy = false;
                if (ShowLoading)
                    Dialog.HideLoading();
            }

        }


        /// <summary>
        /// Same handling as the other overload, but a null task and every handled failure return
        /// default(T), such as null, 0 or false. Callers therefore cannot tell a failure from a
        /// genuine default result. This overload also reports ApiHandledException to App Center.
        /// </summary>
        protected async Task<T> DoRun<T>(Func<Task<T>> task)
        {
            if (task is null)
            {
                return default;

            }

            try
            {
                IsBusy = true;
                if (ShowLoading)
                    Dialog.ShowLoading(string.Empty);

                var result = await task();
                IsBusy = false;
                return result;
            }

            catch (NotConnectedToInternetException e)
            {
                if (e.ShowMessage)
                {
                    Dialog.ShowAlert(AppResources.title_site, $"Para continuar necesita estar conectado al internet. Verifique su conexion e intente de nuevo.");
                }

                return default;
            }
            catch (TaskCanceledException e)
            {
                return default;
            }
            catch (AuthenticationRequiredException e)
            {
                if (Application.Current is App app &&
                                 _login == true)
                {
                    app.ShowLoginPage();
                    _login = false;
                }

                return default;
            }
            catch (ApiHandledException e)
            {
                Crashes.TrackError(e);
                Dialog.ShowAlert(AppResources.title_site, $"{e.Message}");

                return default;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                Console.WriteLine($"[BaseViewModel.DoRun()] App Crashed: {ex}");
                Console.WriteLine($"[BaseViewModel.DoRun()] App Crashed: {ex?.StackTrace}");

                throw;
            }
            finally
            {
                IsBusy = false;
                if (ShowLoading)
                    Dialog.HideLoading();
            }

        }

        /// <summary>
        /// args.Name becomes the message key passed to Bus.Send, together with the sender and the
        /// whole message.
        /// </summary>
        protected void SendToBus<TSender, TArgs>(TSender sender, TArgs args)
            where TSender : BaseViewModel
            where TArgs : Messages.IBusMessage
        {
            Bus.Send(sender, args.Name, args);
        }

        /// <summary>
        /// IsConnectedToInternet is re-read from Connectivity.NetworkAccess, while the toast choice
        /// uses the event's own NetworkAccess. Each live view model has its own subscription, so
        /// each one shows a toast.
        /// </summary>
        private void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            IsConnectedToInternet = Connectivity.NetworkAccess == NetworkAccess.Internet;

            if (e.NetworkAccess != NetworkAccess.Internet)
            {
                UserDialogs.Instance.Toast($"Vaya, parece que no tienes conexión a Internet :(");
                return;
            }

            UserDialogs.Instance.Toast($"Tu conexión a internet ha vuelto :)");
        }
    }
}
