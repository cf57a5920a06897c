/*
 * Holds a popup's image name, message and OK button label as bindable properties that notify on
 * change.
 */
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace AppShopingCart.Views.Popups
{
    public class GeneralPopUpViewModel : ReactiveObject
    {
        /// <summary>
        /// Fody adds change notification to these setters, so bound views update on assignment.
        /// </summary>
        [Reactive] public string ImageName { get; set; }
        [Reactive] public string Message { get; set; }
        [Reactive] public string OkButtonTitle { get; set; }

        public GeneralPopUpViewModel()
        {
        }
    }
}
