/*
 * Builds a contact form bound to a view model from the Splat locator, and fills a document-type
 * picker with two fixed options. The chosen option's code sets the document entry's keyboard and
 * masking. While the page is visible, a RegisterSuccessfully message from the view model pops the
 * page.
 */
using AppShopingCart.Base;
using AppShopingCart.Behaviors;
using AppShopingCart.Messages;
using ReactiveUI;
using Splat;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactPage : ContentPage, IPage
    {
        public ContactViewModel ViewModel { get; private set; }
        public ContactPage()
        {
            this.ViewModel = Locator.Current.GetService<ContactViewModel>();

            InitializeComponent();

            this.BindingContext = this.ViewModel;

            ViewModel.NavigateTo();

            var documentTypes = new List<ListBind>() {
          new ListBind(){  CODE ="c0ab48db16ee47729fd8d2bdd53d2530",NAME="Cédula"},
          new ListBind(){  CODE ="42ab3616610347f9bcaead68db9aea73",NAME="Pasaporte"},
           };

            // The first option is selected by default.
            documentTypeId.ItemsSource = documentTypes;
            documentTypeId.SelectedIndex = 0;
        }

        private void documentTypeId_SelectedIndexChanged(object sender, EventArgs e)
        {
            var option = (sender as Xamarin.Forms.Picker)?.SelectedItem as ListBind;

            // Only one behavior is removed, so an earlier mask never stacks with a new one.
            if (this.document.Behaviors.Count.Equals(1))
            {
                this.document.Behaviors.RemoveAt(0);
            }

            // Clears text typed for the previous type, whose format may not fit the new one.
            this.document.Text = "";

            // A null selection or unknown code leaves the entry with no behavior and its current
            // keyboard.
            switch (option?.CODE)
            {
                case "c0ab48db16ee47729fd8d2bdd53d2530":
                    this.document.Keyboard = Keyboard.Numeric;
                    MaskedBehavior maskedBehavior = new MaskedBehavior
                    {
                        Mask = "XXX-XXXXXXX-X"
                    };
                    this.document.Behaviors.Add(maskedBehavior);
                    break;
                case "42ab3616610347f9bcaead68db9aea73":
                    this.document.Keyboard = Keyboard.Text;
                    break;
            }

        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();

            // Paired with the Unsubscribe in OnDisappearing, so the handler is active only while
            // the page is shown and is not registered twice on reappearing.
            this.Subscribe<ContactViewModel, RegisterSuccessfully>(nameof(RegisterSuccessfully),
              (arg1, arg2) => this.DismissPage());

            await this.ViewModel?.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            this.Unsubscribe<ContactViewModel, RegisterSuccessfully>(nameof(RegisterSuccessfully));
        }
        void OnRegisterSuccessfull(ContactViewModel arg1, RegisterSuccessfully arg2)
        {
            this.DismissPage();
        }

        void DismissPage()
        {
            // The pop is started without being awaited.
            this.Navigation.PopAsync();
        }
    }
}
