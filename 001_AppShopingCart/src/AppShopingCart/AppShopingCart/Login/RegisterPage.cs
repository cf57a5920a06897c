/*
 * Code-behind for a registration form page. The constructor resolves a RegisterViewModel from the
 * Splat locator, binds it, and fills the invoice-type, gender, day, month and year pickers with
 * fixed lists, selecting the first entry of each. Changing the invoice-type picker rebuilds the
 * document-type picker, and changing that picker clears the document entry and swaps its keyboard
 * and input mask. After the neighborhood entry gains focus, typing more than two trimmed
 * characters opens a modal sector search, and the chosen sector is written back to the view model.
 * A registration-success message, subscribed only while the page is visible, closes the page.
 */
using AppShopingCart.Account;
using AppShopingCart.Base;
using AppShopingCart.Behaviors;
using AppShopingCart.Core.Models.Setting;
using AppShopingCart.Messages;
using Splat;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Login
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterPage : ContentPage, IPage
    {
        /// <summary>
        /// Document-type choices currently shown, rebuilt on every invoice-type change.
        /// </summary>
        List<ListBind> _documentTypeId;
        /// <summary>
        /// Latest sector search page, kept so RemoveHandlers can detach from its OnSectorSelected
        /// event.
        /// </summary>
        SelectSectorPage selectNeighborhoodPage;
        public RegisterViewModel ViewModel { get; private set; }
        /// <summary>
        /// Set on focus and cleared once a sector is chosen, so later text changes in the entry do
        /// not reopen the search until it is focused again.
        /// </summary>
        bool _shouldNavigate;

        public RegisterPage()
        {
            ViewModel = Locator.Current.GetService<RegisterViewModel>();
            InitializeComponent();
            BindingContext = ViewModel;
            ViewModel.NavigateTo();
            // Each picker list starts with the entry selected by index 0; for the date pickers
            // that entry is a placeholder ("00" or "0000") rather than a real value.
            pcfId.ItemsSource = new List<ListBind>
            {
                new ListBind{ CODE = "de7007ead15473715ac2b7a4a7a9bad0", NAME = "Factura de Consumo"},
                new ListBind{ CODE = "2959139c9e97d6fe9dbff14ed18fa2ec", NAME = "Factura de Crédito Fiscal"}
            };
            pcfId.SelectedIndex = 0;
            gender.ItemsSource = new List<ListBind>
            {
                new ListBind{ CODE = "X", NAME = "Prefiero no Decirlo"},
                new ListBind{ CODE = "F", NAME = "Femenino"},
                new ListBind{ CODE = "M", NAME = "Masculino"}
            };

            gender.SelectedIndex = 0;
            // Every month gets 31 days here; nothing in this page checks the day against the
            // chosen month.
            day.ItemsSource = new List<ListBind>{
                 new ListBind{ CODE = "00", NAME = "Dia"},
                 new ListBind{ CODE = "01", NAME = "01"},
                 new ListBind{ CODE = "02", NAME = "02"},
                 new ListBind{ CODE = "03", NAME = "03"},
                 new ListBind{ CODE = "04", NAME = "04"},
                 new ListBind{ CODE = "05", NAME = "05"},
                 new ListBind{ CODE = "06", NAME = "06"},
                 new ListBind{ CODE = "07", NAME = "07"},
                 new ListBind{ CODE = "08", NAME = "08"},
                 new ListBind{ CODE = "09", NAME = "09"},
                 new ListBind{ CODE = "10", NAME = "10"},
                 new ListBind{ CODE = "11", NAME = "11"},
                 new ListBind{ CODE = "12", NAME = "12"},
                 new ListBind{ CODE = "13", NAME = "13"},
                 new ListBind{ CODE = "14", NAME = "14"},
                 new ListBind{ CODE = "15", NAME = "15"},
                 new ListBind{ CODE = "16", NAME = "16"},
                 new ListBind{ CODE = "17", NAME = "17"},
                 new ListBind{ CODE = "18", NAME = "18"},
                 new ListBind{ CODE = "19", NAME = "19"},
                 new ListBind{ CODE = "20", NAME = "20"},
                 new ListBind{ CODE = "21", NAME = "21"},
                 new ListBind{ CODE = "22", NAME = "22"},
                 new ListBind{ CODE = "23", NAME = "23"},
                 new ListBind{ CODE = "24", NAME = "24"},
                 new ListBind{ CODE = "25", NAME = "25"},
                 new ListBind{ CODE = "26", NAME = "26"},
                 new ListBind{ CODE = "27", NAME = "27"},
                 new ListBind{ CODE = "28", NAME = "28"},
                 new ListBind{ CODE = "29", NAME = "29"},
                 new ListBind{ CODE = "30", NAME = "30"},
                 new ListBind{ CODE = "31", NAME = "31"},
            };
            day.SelectedIndex = 0;
            month.ItemsSource = new List<ListBind>{
                new ListBind{CODE = "00", NAME = "Mes"},
                 new ListBind{ CODE = "01", NAME = "Ene"},
                 new ListBind{ CODE = "02", NAME = "Feb"},
                 new ListBind{ CODE = "03", NAME = "Mar"},
                 new ListBind{ CODE = "04", NAME = "Abr"},
                 new ListBind{ CODE = "05", NAME = "May"},
                 new ListBind{ CODE = "06", NAME = "Jun"},
                 new ListBind{ CODE = "07", NAME = "Jul"},
                 new ListBind{ CODE = "08", NAME = "Ago"},
                 new ListBind{ CODE = "09", NAME = "Sep"},
                 new ListBind{ CODE = "10", NAME = "Oct"},
                 new ListBind{ CODE = "11", NAME = "Nov"},
                 new ListBind{ CODE = "12", NAME = "Dic"},
            };
            month.SelectedIndex = 0;
            // Years run from Y-18 down to Y-117, where Y is the current year, because the loop
            // stops once i equals Y-118. That gives 100 entries, newest first, after the "0000"
            // placeholder.
            var minYear = DateTime.Today.Year - 118;
            var ListYears = new List<ListBind>()
            {
                new ListBind{ CODE = "0000", NAME = "Año"},
            };

            for (int i = DateTime.Today.Year - 18; i > minYear; i--)
            {
                ListYears.Add(new ListBind { CODE = i.ToString(), NAME = i.ToString() });
            }

            year.ItemsSource = ListYears;
            year.SelectedIndex = 0;

            // These handlers are attached in code, so they exist only for this page instance's
            // entry.
            txtNeighborhood.TextChanged += TxtNeighborhood_TextChanged;
            txtNeighborhood.Focused += TxtNeighborhood_Focused;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Subscribing here and unsubscribing in OnDisappearing limits the subscription to
            // while the page is on screen, with messages accepted only from a RegisterViewModel
            // sender.
            this.Subscribe<RegisterViewModel, RegisterSuccessfully>("RegisterSuccessfully", OnRegisterSuccessfull);
            await ViewModel?.OnAppearing();
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            this.Unsubscribe<RegisterViewModel, RegisterSuccessfully>("RegisterSuccessfully");
        }

        void OnRegisterSuccessfull(RegisterViewModel arg1, RegisterSuccessfully arg2)
        {
            DismissPage();
        }

        void ClickableContent_Clicked(object sender, EventArgs e)
        {
            DismissPage();
        }

        void DismissPage()
        {
            // The pop is not awaited, so callers return before the modal page is actually gone.
            Navigation.PopModalAsync();
        }

        void TxtNeighborhood_Focused(object sender, FocusEventArgs e)
        {
            _shouldNavigate = true;
        }

        void TxtNeighborhood_TextChanged(object sender, EventArgs e)
        {
            // The text is trimmed before measuring. For example, " ab " becomes "ab" with length
            // 2, which does not open the search, while "abc" does.
            string searchText = (e as TextChangedEventArgs).NewTextValue
                .Trim();

            if (_shouldNavigate && searchText.Length > 2)
            {
                // The province id is null when nothing is selected in the states picker or the
                // selection is not a State.
                var idProvince = (states.SelectedItem as State)?.Id;
                // A new search page is built for each trigger, and its selection event is wired
                // before it is pushed.
                selectNeighborhoodPage = new SelectSectorPage(searchText, idProvince);
                selectNeighborhoodPage.OnSectorSelected += Page_OnSectorSelected;

                // The neighborhood is cleared and the entry unfocused before the modal opens, so
                // the old value does not remain while a new sector is searched.
                ViewModel.Neighborhood = string.Empty;
                (sender as Entry)?.Unfocus();
                Navigation.PushModalAsync(new KartNavigationPage(selectNeighborhoodPage, true));
            }
        }
        void Page_OnSectorSelected(object sender, Sector e)
        {
            _shouldNavigate = false;

            // Detaching here stops this page from reacting to that search page again.
            RemoveHandlers();

            ViewModel.SelectedNeighborhood = e;
        }
        void RemoveHandlers()
        {
            if (selectNeighborhoodPage != null)
                selectNeighborhoodPage.OnSectorSelected -= Page_OnSectorSelected;
        }

        private void documentTypeId_SelectedIndexChanged(object sender, EventArgs e)
        {
            var idDocument = (sender as Picker)?.SelectedItem as ListBind;
            // This method adds at most one mask behavior, so removing the single existing one
            // clears the previous mask before a new one is applied.
            if (document.Behaviors.Count.Equals(1))
            {
                document.Behaviors.RemoveAt(0);
            }
            // The text is cleared so a value typed under the old format does not carry into the
            // new mask.
            document.Text = "";
            switch (idDocument?.CODE)
            {
                case "c0ab48db16ee47729fd8d2bdd53d2530":
                    document.Keyboard = Keyboard.Numeric;
                    // Eleven placeholder characters grouped 3-7-1.
                    var maskedBehaviorIdentification = new MaskedBehavior() { Mask = "XXX-XXXXXXX-X" };
                    document.Behaviors.Add(maskedBehaviorIdentification);
                    break;
                case "69ce82b5d6d243a9995f648ab7094969":
                    document.Keyboard = Keyboard.Numeric;
                    // Nine placeholder characters grouped 3-5-1.
                    var maskedBehaviorRNC = new MaskedBehavior() { Mask = "XXX-XXXXX-X" };
                    document.Behaviors.Add(maskedBehaviorRNC);
                    break;
                // This type uses a text keyboard and no mask, since the old mask was already
                // removed above.
                case "42ab3616610347f9bcaead68db9aea73":
                    document.Keyboard = Keyboard.Text;
                    break;
                default:
                    break;
            }
        }

        private void pcfId_SelectedIndexChanged(object sender, EventArgs e)
        {
            var id = (sender as Picker)?.SelectedItem as ListBind;

            // The first invoice code offers three document types. Any other code offers only the
            // first two, without Pasaporte.
            if (id.CODE == "de7007ead15473715ac2b7a4a7a9bad0")
            {
                _documentTypeId = new List<ListBind>
                {
                    new ListBind{ CODE = "c0ab48db16ee47729fd8d2bdd53d2530", NAME = "Cédula"},
                    new ListBind{ CODE = "69ce82b5d6d243a9995f648ab7094969", NAME = "RNC"},
                    new ListBind{ CODE = "42ab3616610347f9bcaead68db9aea73", NAME = "Pasaporte"},
                };
            }
            else
            {
                _documentTypeId = new List<ListBind>
                {
                    new ListBind{ CODE = "c0ab48db16ee47729fd8d2bdd53d2530", NAME = "Cédula"},
                    new ListBind{ CODE = "69ce82b5d6d243a9995f648ab7094969", NAME = "RNC"},
                };
            }
            documentTypeId.ItemsSource = _documentTypeId;
            // Resetting to index 0 selects the first document type, so the mask logic above reruns
            // for it.
            documentTypeId.SelectedIndex = 0;
        }
    }
}
