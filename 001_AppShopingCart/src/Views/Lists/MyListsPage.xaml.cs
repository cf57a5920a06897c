/*
 * Shows the user's shopping lists through a view model fetched from LocatorService and set as the
 * binding context. Selecting a list opens its items page, and each appearance hands off to the
 * view model.
 */
using AppShopingCart.Controls;
using AppShopingCart.Core.Helpers;
using AppShopingCart.Core.Models.List;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Lists
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyListsPage : ContentPage
    {
        public MyListsViewModel ViewModel { get; private set; }

        public MyListsPage()
        {
            ViewModel = LocatorService.GetViewModel<MyListsViewModel>();
            InitializeComponent();

            BindingContext = ViewModel;

            ViewModel.NavigateTo();
        }

        void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var mylist = e.SelectedItem as ShoppingLists;

            // A null selection, or an item that is not ShoppingLists, opens nothing.
            if (mylist == null) return;

            // The items page receives only the list's Id and Name.
            Navigation.PushAsync(new MyListItemsPage(mylist.Id, mylist.Name));
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();

            await ViewModel.OnAppearing();
        }
    }
}
