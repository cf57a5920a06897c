/*
 * Shows a time-slot picker page that resolves its view model through Splat, hands it the
 * navigation parameters, and binds to it. The page pops itself when the view model signals a
 * selection or the toolbar item is tapped. Each picker change reloads the slots.
 */
using AppShopingCart.Utils;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ReactiveUI;
using System.Reactive.Linq;
using Splat;
using AppShopingCart.Core.Models.Setting;

namespace AppShopingCart.Shop
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectTimeSlotPage : ContentPage
    {
        public SelectTimeSlotViewModel ViewModel { get; set; }

        public SelectTimeSlotPage(Parameters parameters)
        {
            ViewModel = Locator.Current.GetService<SelectTimeSlotViewModel>();
            // Parameters reach the view model before it becomes the binding context.
            ViewModel.NavigateTo(parameters);
            InitializeComponent();
            BindingContext = ViewModel;
            // Each emitted selection pops the page.
            ViewModel.TimeSlotSelected.Subscribe((a) =>
            {
                DismissPage();
            });
        }

        void ToolbarItem_Clicked(System.Object sender, System.EventArgs e)
        {
            DismissPage();
        }

        void DismissPage()
        {
            Navigation.PopAsync(true);
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await ViewModel?.OnAppearing();
        }

        void dateTimeSlotPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The empty action runs on the main-thread scheduler, and its completion invokes
            // LoadTimeSlotCommand.
            Observable.Start(() =>
            {

            }, RxApp.MainThreadScheduler).InvokeCommand(ViewModel.LoadTimeSlotCommand);
        }
    }
}
