using System.Reactive.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AppShopingCart.ViewModels;
using AppShopingCart.Services.Sessions;

using AdvanceMenu;

namespace AppShopingCart.Account
{
  //[XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class ProfileEditPage : ContentPage, IPage
  {

  }
}
