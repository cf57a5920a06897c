/*
 * Lists the sectors of a state and fetches them again as the user types in Search. Changes to
 * Search are throttled to half a second. On the main thread, Items is then cleared and
 * GetDataCommand runs with the search text. GetData asks IAccountService for the sectors matching
 * stateId, which navigation sets, and appends the results.
 */
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Core.Services;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;

namespace AppShopingCart
{
  public class SelectSectorViewModel : BaseViewModel
  {
    private readonly IAccountService _accountService;

    [Reactive]
    public CustomObservableCollection<Sector> Items { get; set; }
    [Reactive]
    public string Search { get; set; }
    public ReactiveCommand<string, Unit> GetDataCommand { get; set; }

    [Reactive]
    public string stateId { get; set; }

    public SelectSectorViewModel(IAccountService accountService)
    {
      _accountService = accountService;
      Items = new CustomObservableCollection<Sector>();


      GetDataCommand = ReactiveCommand.CreateFromTask<string, Unit>(GetData);
      // Typing "ab" quickly emits only "ab", once typing pauses for 0.5 s; clearing Items first
      // keeps the earlier results from mixing with the new ones.
      this.WhenAnyValue(x => x.Search)
          .Throttle(TimeSpan.FromSeconds(.5))
          .ObserveOn(RxApp.MainThreadScheduler)
          .Do(x =>
          {
            Items.Clear();
          })
          .InvokeCommand(GetDataCommand);
    }

    protected override void OnNavigatedTo(Utils.Parameters parameters)
    {
      stateId = Utils.ParametersHelper.Get<string>(Parameters, "stateId", null);
    }

    private async Task<Unit> GetData(string searchparams, CancellationToken ct)
    {
      // stateId stays null if navigation supplied no "stateId" value.
      Task<IEnumerable<Sector>> task = _accountService.GetSectors(stateId, searchparams, ct);
      Items.AddRange(await this.DoRun(() => task));
      return Unit.Default;
    }
  }
}
