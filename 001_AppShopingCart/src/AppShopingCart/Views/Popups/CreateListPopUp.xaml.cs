/*
 * A popup that asks for a list name. Its view model comes from the Splat locator and is its
 * binding context. OK with a blank name sets an error on the view model and keeps the popup open;
 * otherwise it passes the name to ListCreated and closes. Cancel closes without raising the
 * callback.
 */
using Splat;
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateListPopUp : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// Set by the opener. If it is left null, the name is dropped.
        /// </summary>
        public Action<string> ListCreated;
        public CreateListPopUpViewModel viewModel { get; private set; }

        public CreateListPopUp()
        {
            viewModel = Splat.Locator.Current.GetService<CreateListPopUpViewModel>();
            InitializeComponent();
            BindingContext = viewModel;
        }

        async void CancelButtonTapped(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync().ConfigureAwait(true);
        }

        async void OkButtonTapped(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(EntryListName.Text))
            {
                viewModel.ListNameError = "*El nombre de la lista es requerido";
                return;
            }

            // This runs before PopAsync, so the handler runs while the popup is still shown.
            ListCreated?.Invoke(EntryListName.Text);
            await PopupNavigation.Instance.PopAsync().ConfigureAwait(true);
        }
    }
}
