/*
 * Popup view model holding an injected account service and a reactive Balance; LoadOnce only runs
 * the base behavior.
 */
using System.Reactive;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace AppShopingCart.Views.Popups;

public class CapturePointsViewModel : BaseViewModel {
	private readonly Core.Services.IAccountService _accountService;
	/// <summary>
	/// Fody weaving makes each set raise a change notification for bound views.
	/// </summary>
	[Reactive] public decimal Balance { get; set; }
	public ReactiveCommand<Unit, Unit> LoadCommand { get; set; }
	public CapturePointsViewModel(Core.Services.IAccountService accountservice) {
		_accountService = accountservice;
	}

	public override void LoadOnce() {
		base.LoadOnce();
	}
}
