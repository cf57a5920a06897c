/*
 * Code-behind for a page that edits or shows a credit card and draws a live preview of it. The
 * constructor builds a CreditCardViewModel from an IAccountService resolved through Splat, makes
 * it the binding context, and copies any supplied card into the view model's entries. Separate
 * TextChanged handlers mirror the number, name, expiry and CVV entries into preview labels,
 * falling back to placeholder text and colour when an entry is empty. As the number changes, its
 * card type is detected on a worker thread and the brand logo is set back on the main thread.
 * Closing the page pops it from the modal stack.
 */
using AppShopingCart.Shop;
using AppShopingCart.Utils;
using System;
using System.ComponentModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppShopingCart.Extensions;
using AppShopingCart.Helpers;
using System.Threading.Tasks;
using AppShopingCart.Core.Services;
using Splat;

namespace AppShopingCart.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreditCardPage : ContentPage
    {
        #region VIEW MODEL
        public CreditCardViewModel ViewModel { get; set; }
        #endregion  

        /// <summary>
        /// Looks up the colour by key in the application resources; the key must exist and hold a
        /// Color, because a missing key yields a null Value that cannot be unboxed to Color.
        /// </summary>
        public Color PlaceholderValueColor => (Color)Application.Current.Resources.FirstOrDefault(x => x.Key.Equals("placeholder_value")).Value;
        public Color OnAccentColor => (Color)Application.Current.Resources.FirstOrDefault(x => x.Key.Equals("icons")).Value;


        /// <summary>
        /// Fade length in milliseconds for FadeTo, shared by the logo fade-out and fade-in.
        /// </summary>
        public uint FadeCreditCardLogo => 1000;

        /// <summary>
        /// Card passed to the constructor; null means a new card is being entered.
        /// </summary>
        AppShopingCart.Shop.CreditCardItemObject _creditCard;

        public CreditCardPage(AppShopingCart.Shop.CreditCardItemObject creditCard)
        {
            // Must run first so the named preview labels and image exist before any handler or
            // InitLoadData touches them.
            InitializeComponent();
            _creditCard = creditCard;
            // Setup ViewModel
            ViewModel = new CreditCardViewModel(Locator.Current.GetService<IAccountService>());
            BindingContext = ViewModel;
            InitLoadData();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Task.Run(async () =>
            {
                await Task.Delay(200);
            });
        }

        /// <summary>
        /// Copies the supplied card into the view model, then sets whether the entries can be
        /// edited.
        /// </summary>
        public void InitLoadData()
        {
            if(_creditCard!=null)
            {
                ViewModel.CreditCardObject = _creditCard;
                //Card Number
                ViewModel.Number.Entry.Text = _creditCard.DisplayNumber;

                //Name Card
                ViewModel.Name.Entry.Text = _creditCard.DisplayName;

                //Fecha expiracion
                var expiration = _creditCard.DisplayExpiration;
                // Only a seven-character value is shortened. MM/YYYY becomes "MM/" plus the last
                // two year digits, giving MM/YY. Any other length is shown unchanged.
                if (!string.IsNullOrEmpty(expiration) && expiration.Length == 7)
                {
                    var month = expiration.Substring(0, 3);
                    var monthAux = expiration.Substring(3);
                    var year = monthAux.Substring(2);
                    expiration = month + year;
                }
                ViewModel.Valid.Entry.Text = expiration;
            }
            
            // Entries are editable only while the view model holds no card object, so showing an
            // existing card makes the form read-only.
            ViewModel.EntryEnable = ViewModel.CreditCardObject == null;


        }

        /// <summary>
        /// Number entry handler. An empty value restores the masked placeholder and fades the logo
        /// out.
        /// </summary>
        void Entry_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {

            if (string.IsNullOrEmpty(e?.NewTextValue))
            {
                lbNumberValue.Text = "XXXX XXXX XXXX XXXX";
                lbNumberValue.TextColor = PlaceholderValueColor;
                imgLogoCard.FadeTo(0, FadeCreditCardLogo);
            }
            else
            {
                lbNumberValue.Text = e.NewTextValue;
                lbNumberValue.TextColor = OnAccentColor;
                if (!string.IsNullOrEmpty(e.NewTextValue))
                {                  
                    // Card type detection runs off the UI thread. The logo source is set back on
                    // the main thread. An Unknown type leaves the current logo in place.
                    Task.Run(async () =>
                    {
                        var type = CreditCardHelper.GetCardType(e.NewTextValue);
                        //SET CORRESPONDE LOGO CARD
                        if (type != CardType.Unknown)
                        {
                            Device.BeginInvokeOnMainThread(() => ViewModel.LogoCreditCard.Source = new FontImageSource
                            {
                                FontFamily = IconExtention.GetIconFontFamily(IconExtention.FontAwesomeType.brand),
                                Glyph = CreditCardItemObject.GetLogo(type),
                                Size = 40,
                                Color = Color.White
                            });
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Name entry handler. The preview shows the name upper-cased, while the entry text itself
        /// is left as typed.
        /// </summary>
        void Entry_TextChanged_1(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {

            if (string.IsNullOrEmpty(e?.NewTextValue))
            {
                lbNameValue.Text = "Nombre Apellido";
                lbNameValue.TextColor = PlaceholderValueColor;
            }
            else
            {
                lbNameValue.Text = e.NewTextValue.ToUpper();
                lbNameValue.TextColor = OnAccentColor;
            }
        }             
        /// <summary>
        /// Expiry entry handler, with the MM/YY placeholder shown when the entry is empty.
        /// </summary>
        void Entry_TextChanged_2(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e?.NewTextValue))
            {
                lbValidValue.Text = "MM/YY";
                lbValidValue.TextColor = PlaceholderValueColor;
            }
            else
            {
                lbValidValue.Text = e.NewTextValue;
                lbValidValue.TextColor = OnAccentColor;
            }
        }

        /// <summary>
        /// CVV entry handler. Unlike the other handlers, it changes only the text and leaves the
        /// label colour as it is.
        /// </summary>
        void Entry_TextChanged_3(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e?.NewTextValue))
            {
                lbCvvValue.Text = "CVV";
            }
            else
            {
                lbCvvValue.Text = e.NewTextValue;
            }
        }

        /// <summary>
        /// Whenever an image's Source changes, it is made transparent and faded back in over
        /// FadeCreditCardLogo milliseconds, so each new logo appears gradually.
        /// </summary>
        void Image_PropertyChanged(System.Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("Source"))
            {
                // The cast assumes this handler is attached only to Image controls.
                var sen =((Image)sender);
                sen.Opacity = 0;
                sen.FadeTo(1, FadeCreditCardLogo);
            }
        }

        void StackLayout_PropertyChanged(System.Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("IsVisible"))
            {
                // The cast assumes this handler is attached only to StackLayout controls. The same
                // holds for the three handlers below.
                var sLayout = (StackLayout)sender;
                if (sLayout.IsVisible)
                {
                    Task.Run(async () =>
                    {
                        await Task.Delay(200);
                    });
                }
            }
        }
        void StackLayout_PropertyChanged_1(System.Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("IsVisible"))
            {
                var sLayout = (StackLayout)sender;
                if (sLayout.IsVisible)
                {
                    Task.Run(async () =>
                    {
                        await Task.Delay(200);
                    });
                }
            }
        }

        void StackLayout_PropertyChanged_2(System.Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("IsVisible"))
            {
                var sLayout = (StackLayout)sender;
                if (sLayout.IsVisible)
                {
                    Task.Run(async () =>
                    {
                        await Task.Delay(200);
                    });
                }
            }
        }   
        void StackLayout_PropertyChanged_3(System.Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("IsVisible"))
            {
                var sLayout =(StackLayout)sender;
                if (sLayout.IsVisible)
                {
                    Task.Run(async () =>
                    {
                        await Task.Delay(200);
                    });
                }
            }
        }

        /// <summary>
        /// Toolbar handler that closes the page.
        /// </summary>
        void ToolbarItem_Clicked(System.Object sender, System.EventArgs e)
        {
            DismissPage();
        }

        void DismissPage()
        {
            // Assumes the page was pushed modally. The returned task is not awaited, so the method
            // returns before the pop finishes.
            Navigation.PopModalAsync();

        }
    }
}
