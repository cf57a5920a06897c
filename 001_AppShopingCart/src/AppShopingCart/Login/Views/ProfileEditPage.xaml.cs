/*
 * Fills a modal profile-editing page for a client passed to the constructor and fills its pickers
 * from fixed lists and the client's stored values. The constructor resolves a ProfileEditViewModel
 * through Splat, binds it, hands it the client under the "Current" key, then fills the day, month,
 * year, invoice-type, gender and document-type pickers. Choosing an invoice type rebuilds the
 * document-type list, and choosing a document type swaps the input mask and keyboard on the
 * document entry. The page closes itself from its toolbar item or when a RegisterSuccessfully
 * message arrives while it is shown.
 */
using AppShopingCart.Account;
using AppShopingCart.Base;
using AppShopingCart.Behaviors;
using AppShopingCart.Core.Models.Account;
using AppShopingCart.Messages;
using AppShopingCart.Utils;
using Splat;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileEditPage : ContentPage, IPage
    {
        /// <summary>
        /// Picker sources. _documentTypeId is rebuilt each time the invoice type changes.
        /// </summary>
        private List<ListBind> _cfId, _gender, _documentTypeId;
        /// <summary>
        /// Kept so the document-type handler can copy the client's BusinessName into the view model
        /// later.
        /// </summary>
        private readonly Clients _clt;
        public ProfileEditViewModel ViewModel { get; private set; }

        public ProfileEditPage(Clients clt)
        {
            ViewModel = Locator.Current.GetService<ProfileEditViewModel>();

            InitializeComponent();

            BindingContext = ViewModel;

            // The client is handed to the view model before Dob is read below to preselect the
            // date pickers.
            ViewModel.NavigateTo(ParametersHelper.Builder().AddParameter("Current", clt));

            _clt = clt;
            // Index 0 is a placeholder with an empty CODE. The constructor's switch on CFDesc
            // selects entries by position, so this order must match it.
            _cfId = new List<ListBind>
          {
              new ListBind { CODE="", NAME="Por favor seleccione una opción" },
              new ListBind { CODE="de7007ead15473715ac2b7a4a7a9bad0", NAME="Factura de Consumo" },
               new ListBind { CODE="2959139c9e97d6fe9dbff14ed18fa2ec", NAME="Factura de Crédito Fiscal" }
          };
            _gender = new List<ListBind>
          {
              new ListBind { CODE="F", NAME="Femenino" },
              new ListBind { CODE="M", NAME="Masculino" }
          };

            List<ListBind> _day = new List<ListBind>
            {
                 new ListBind { CODE="00", NAME="Dia" },
                 new ListBind { CODE="01", NAME="01" },
                 new ListBind { CODE="02", NAME="02" },
                 new ListBind { CODE="03", NAME="03" },
                 new ListBind { CODE="04", NAME="04" },
                 new ListBind { CODE="05", NAME="05" },
                 new ListBind { CODE="06", NAME="06" },
                 new ListBind { CODE="07", NAME="07"},
                 new ListBind { CODE="08", NAME="08" },
                 new ListBind { CODE="09", NAME="09" },
                 new ListBind { CODE="10", NAME="10" },
                 new ListBind { CODE="11", NAME="11" },
                 new ListBind { CODE="12", NAME="12" },
                 new ListBind { CODE="13", NAME="13"},
                 new ListBind { CODE="14", NAME="14" },
                 new ListBind { CODE="15", NAME="15" },
                 new ListBind { CODE="16", NAME="16" },
                 new ListBind { CODE="17", NAME="17" },
                 new ListBind { CODE="18", NAME="18" },
                 new ListBind { CODE="19", NAME="19" },
                 new ListBind { CODE="20", NAME="20"},
                 new ListBind { CODE="21", NAME="21" },
                 new ListBind { CODE="22", NAME="22" },
                 new ListBind { CODE="23", NAME="23" },
                 new ListBind { CODE="24", NAME="24" },
                 new ListBind { CODE="25", NAME="25" },
                 new ListBind { CODE="26", NAME="26"},
                 new ListBind { CODE="27", NAME="27" },
                 new ListBind { CODE="28", NAME="28" },
                 new ListBind { CODE="29", NAME="29" },
                 new ListBind { CODE="30", NAME="30" },
                 new ListBind { CODE="31", NAME="31" }
            };
            day.ItemsSource = _day;
            // ToString("dd") always gives "01" to "31", so the "00" placeholder is never matched.
            // If no entry matches, SelectedItem is null.
            day.SelectedItem = _day.FirstOrDefault(x => x.CODE == ViewModel.Dob.ToString("dd"));

            List<ListBind> _month = new List<ListBind>
            {
                 new ListBind { CODE="00", NAME="Mes" },
                 new ListBind { CODE="01", NAME="Ene" },
                 new ListBind { CODE="02", NAME="Feb" },
                 new ListBind { CODE="03", NAME="Mar" },
                 new ListBind { CODE="04", NAME="Abr" },
                 new ListBind { CODE="05", NAME="May" },
                 new ListBind { CODE="06", NAME="Jun" },
                 new ListBind { CODE="07", NAME="Jul" },
                 new ListBind { CODE="08", NAME="Ago" },
                 new ListBind { CODE="09", NAME="Sep" },
                 new ListBind { CODE="10", NAME="Oct" },
                 new ListBind { CODE="11", NAME="Nov" },
                 new ListBind { CODE="12", NAME="Dic" }
            };
            month.ItemsSource = _month;
            month.SelectedItem = _month.FirstOrDefault(x => x.CODE == ViewModel.Dob.ToString("MM"));

            // Counting down from 18 years before today while staying above Today.Year - 118 gives
            // exactly 100 entries, the oldest 117 years back, so a Dob outside that range leaves
            // the year picker unselected.
            int minYear = DateTime.Today.Year - 118;
            List<ListBind> _year = new List<ListBind>
            {
                 new ListBind { CODE="0000", NAME="Año" }
            };
            for (int i = DateTime.Today.Year - 18; i > minYear; i--)
            {
                _year.Add(new ListBind
                {
                    CODE = i.ToString(),
                    NAME = i.ToString()
                });
            }
            year.ItemsSource = _year;
            year.SelectedItem = _year.FirstOrDefault(x => x.CODE == ViewModel.Dob.ToString("yyyy"));

            pcfId.ItemsSource = _cfId;
            gender.ItemsSource = _gender;
            // Setting pcfId.SelectedIndex raises pcfId_SelectedIndexChanged, which fills the
            // document-type picker before its index is set below. The default case picks the
            // placeholder, whose empty CODE takes the handler's second branch.
            switch (clt.CFDesc)
            {
                case "Factura de Consumo":
                    pcfId.SelectedIndex = 1;
                    break;
                case "Factura de Crédito Fiscal":
                    pcfId.SelectedIndex = 2;
                    break;
                default:
                    pcfId.SelectedIndex = 0;
                    break;
            }

            // Any value other than "F" selects the second entry.
            gender.SelectedIndex = clt.Gender.Equals("F") ? 0 : 1;

            // A failed parse leaves index at 0. After the increment that is 1, so "0" and
            // unparsable text both select the second entry of the list built by the invoice-type
            // handler.
            int.TryParse(clt.DocumentTypeId, out int index);
            index++;

            documentTypeId.SelectedIndex = index;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Subscribed here and removed in OnDisappearing so that a RegisterSuccessfully message
            // closes the page only while it is on screen.
            this.Subscribe<RegisterViewModel, RegisterSuccessfully>(nameof(RegisterSuccessfully), (x, y) => DismissPage());

            await ViewModel?.OnAppearing();
        }


        protected override void OnDisappearing()
        {
            base.OnDisappearing();


            // Must use the same sender type, message type and name as the subscription in
            // OnAppearing to remove it.
            this.Unsubscribe<RegisterViewModel, RegisterSuccessfully>(nameof(RegisterSuccessfully));
        }
        private void OnRegisterSuccessfull(RegisterViewModel arg1, RegisterSuccessfully arg2)
        {
            DismissPage();
        }



        private void ToolbarItem_Clicked(object sender, EventArgs e)
        {
            DismissPage();
        }

        private void DismissPage()
        {


            // The page is closed as a modal, so it has to be opened with PushModalAsync.
            Navigation.PopModalAsync();
        }
        private void documentTypeId_SelectedIndexChanged(object sender, EventArgs e)
        {
            var documentType = (sender as Picker)?.SelectedItem as ListBind;

            // Behaviors is treated as holding at most the one mask this handler adds. Removing it
            // first stops masks from piling up when the type changes.
            var behaviors = document.Behaviors.Count;
            if (behaviors.Equals(1))
            {
                document.Behaviors.RemoveAt(0);
            }

            // The third case and a null selection add no mask, so the entry keeps the behavior
            // removal above and takes free text or its previous keyboard.
            switch (documentType?.CODE)
            {
                case "c0ab48db16ee47729fd8d2bdd53d2530":
                    document.Keyboard = Keyboard.Numeric;
                    var CedulaBehavior = new MaskedBehavior { Mask = "XXX-XXXXXXX-X" };
                    entRazonSocial.IsVisible = false;
                    document.Behaviors.Add(CedulaBehavior);
                    break;
                case "69ce82b5d6d243a9995f648ab7094969":
                    document.Keyboard = Keyboard.Numeric;
                    var RncBehavior = new MaskedBehavior { Mask = "XXX-XXXXX-X" };
                    entRazonSocial.IsVisible = true;
                    // Only this branch shows the business-name entry and fills it from the client
                    // kept in _clt.
                    ViewModel.RazonSocial = _clt.BusinessName;
                    document.Behaviors.Add(RncBehavior);
                    break;
                case "42ab3616610347f9bcaead68db9aea73":
                    document.Keyboard = Keyboard.Text;
                    break;
            }

        }

        private void pcfId_SelectedIndexChanged(object sender, EventArgs e)
        {
            var invoiceType = (sender as Picker)?.SelectedItem as ListBind;
            // Only the first invoice-type code offers the third document type. Every other
            // selection, including the empty-code placeholder, offers the type masked
            // "XXX-XXXXX-X" instead.
            if (invoiceType.CODE == "de7007ead15473715ac2b7a4a7a9bad0")
            {
                _documentTypeId = new List<ListBind>
             {
              new ListBind { CODE="c0ab48db16ee47729fd8d2bdd53d2530", NAME="Cédula" },
              new ListBind { CODE="42ab3616610347f9bcaead68db9aea73", NAME="Pasaporte" }
            };
            }
            else
            {
                _documentTypeId = new List<ListBind>
             {
              new ListBind { CODE="c0ab48db16ee47729fd8d2bdd53d2530", NAME="Cédula" },
              new ListBind { CODE="69ce82b5d6d243a9995f648ab7094969", NAME="RNC" }
            };
            }
            documentTypeId.ItemsSource = _documentTypeId;
            // Resetting to index 0 raises documentTypeId_SelectedIndexChanged, so the mask and
            // keyboard follow the new list at once.
            documentTypeId.SelectedIndex = 0;
        }

        private void gender_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Gender is pushed into the view model here rather than through a binding.
            ViewModel.Gender_SelectedItem = (sender as Picker)?.SelectedItem as ListBind;
        }

        private async void document_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The mask "XXX-XXXXX-X" is 11 characters long, so a length above 10 means the masked
            // value is complete. A shorter entry, or the other masked type, triggers no check.
            if (e.NewTextValue.Length > 10)
            {
                // Reads the view model's selected document type, not the sender or the picker.
                if (ViewModel.documentTypeId_SelectedItem?.CODE == "69ce82b5d6d243a9995f648ab7094969")
                {
                    await ViewModel.CheckDocument(e.NewTextValue);
                }
            }
        }
    }
}
