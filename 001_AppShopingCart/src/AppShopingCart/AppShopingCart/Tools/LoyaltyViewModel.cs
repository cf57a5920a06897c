/*
 * Drives a loyalty screen that shows either the signed-in user's points or the points for an ID
 * and document typed by the user. On first load it runs LoadCommand, which reads the profile
 * through the account service and fills the Display properties and Details. SubtmitLoyaltyCommand
 * checks the typed values and queries the service directly, and ClearLoyaltyCommand resets the
 * inputs. Both fetch paths clear Details and write the same Display properties, and each turns any
 * exception into a generic toast.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using AppShopingCart.Core.Extensions;
using AppShopingCart.Core.Services;
using AppShopingCart.Resources;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Xamarin.Forms;


namespace AppShopingCart.Tools
{
    public class LoyaltyViewModel : BaseViewModel
    {
        #region Services
        readonly IAccountService _accountService;
        #endregion

        #region Commands
        public ReactiveCommand<Unit, Unit> SubtmitLoyaltyCommand { get; set; }
        public ReactiveCommand<Unit, Unit> ClearLoyaltyCommand { get; set; }
        public ReactiveCommand<Unit, Unit> LoadCommand { get; set; }
        #endregion

        #region Properties

        [Reactive]
        public CustomObservableCollection<Core.Models.Setting.Loyaltydetail> Details { get; set; }

        [Reactive]
        public string loyaltyId { get; set; }

        [Reactive]
        public string DocumentId { get; set; }

        [Reactive]
        public string LoyaltyIdValue { get; private set; }

        [Reactive]
        public string DisplayName { get; private set; }

        [Reactive]
        public string DisplayTotalPoint { get; private set; }

        [Reactive]
        public string DisplayLastUpdate { get; private set; }

        [Reactive]
        public bool DisplayPoint { get; set; }

        #endregion

        public LoyaltyViewModel(IAccountService accountservice)
        {
            DisplayPoint = false;
            Details = new CustomObservableCollection<Core.Models.Setting.Loyaltydetail>();
            _accountService = accountservice;

            SubtmitLoyaltyCommand = ReactiveCommand.CreateFromTask(SubmitLoyaltyTask);
            ClearLoyaltyCommand = ReactiveCommand.CreateFromTask(ClearLoyaltyTask);
            LoadCommand = ReactiveCommand.CreateFromTask(LoadTask);
        }





        public override void LoadOnce()
        {
            base.LoadOnce();
            StartGetMyLoyalty();
        }

        /// <summary>
        /// Emits one empty value on the main-thread scheduler and pipes it into LoadCommand, so the
        /// load runs as a command scheduled on the UI thread rather than directly inside LoadOnce.
        /// </summary>
        private void StartGetMyLoyalty() => Observable.Start(() => { }, RxApp.MainThreadScheduler).InvokeCommand(LoadCommand);

        private async Task LoadTask(CancellationToken ct)
        {
            try
            {
                // When there is no current user or its HashClient is null or empty, it returns
                // before touching any state, so DisplayPoint and Details keep their previous
                // values.
                if (string.IsNullOrEmpty(Session.CurrentUser.Value?.HashClient))
                    return;
                DisplayPoint = true; 
                Details.Clear();
                ShowLoading = true;
                // The service call starts here, and DoRun receives a lambda that returns this
                // already-running task.
                var profileTask = _accountService.GetProfile(ct);
                var profile = await this.DoRun(() => profileTask);
                LoyaltyIdValue = profile.LoyaltyId;
                DisplayName = profile.Loyalty.Name;
                DisplayTotalPoint = profile.Loyalty.Point;
                DisplayLastUpdate = profile.Loyalty.LastUpdate;
                FirebaseAnalytics.LogEvent("consult_siremas_score", 
                        new System.Collections.Generic.Dictionary<string,string>
                        {
                            { "siremas_id", LoyaltyIdValue },
                            { "score", DisplayTotalPoint },
                        });
                Details.AddRange(profile.Loyalty.Detailts.Safe());
            }
            catch (Exception)
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }

        /// <summary>
        /// Only the visibility flag and the two inputs are reset, and the values already shown and
        /// Details stay as they were.
        /// </summary>
        private async Task ClearLoyaltyTask(CancellationToken ct)
        {
            DisplayPoint = false;
            loyaltyId = string.Empty;
            DocumentId = string.Empty;
        }

        private async Task SubmitLoyaltyTask(CancellationToken ct)
        {
            try
            {
                DisplayPoint = false;
                Details.Clear();
                // The local shadows the property, so the property is read through this, and a null
                // input becomes empty and then fails the length check.
                var loyaltyId = (this.loyaltyId ?? "").Trim();
                var documentId = (this.DocumentId ?? "").Trim();

                // The trimmed ID must be 12 or 13 characters. For example, " 1234567890123 " trims
                // to 13 and passes, while 11 characters show the alert and return with Details
                // already cleared and DisplayPoint false.
                if (loyaltyId.Length < 12 || loyaltyId.Length > 13)
                {
                    Dialog.ShowAlert(AppResources.title_site, "Siremás es incorrecta o esta incompleta.");
                    return;
                }

                // The document needs at least 7 characters after trimming and has no upper limit.
                if (documentId.Length < 7)
                {
                    Dialog.ShowAlert(AppResources.title_site, "Documento es incorrecto o esta incompleto.");
                    return;
                }
                ShowLoading = true;
                var loyaltyTask = _accountService.GetLoyalty(ct, documentId, loyaltyId);
                var respon = await this.DoRun(() => loyaltyTask);
                DisplayName = respon.Name;
                DisplayTotalPoint = respon.Point;
                DisplayLastUpdate = respon.LastUpdate;
                // The flag is set only after the name, points and date are assigned.
                DisplayPoint = true;
                Details.AddRange(respon.Detailts.Safe());
            }
            catch (Exception)
            {
                Dialog.ShowToast(AppResources.error_msj);
            }
        }
    }
}
