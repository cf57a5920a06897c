/*
 * Holds one string property whose setter, woven by ReactiveUI.Fody, raises change notifications.
 */
namespace AppShopingCart.Views.Popups
{
    public class CreateListPopUpViewModel : BaseViewModel
    {
        [ReactiveUI.Fody.Helpers.Reactive]
        public string ListNameError { get; set; }

        public CreateListPopUpViewModel()
        {
        }
    }
}
