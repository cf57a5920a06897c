/*
 * Builds the master menu page: resolves its view model from the Splat locator, binds it, calls its
 * navigation, and republishes selected list items to subscribers through an observable.
 */
namespace AppShopingCart
{
    using System;
    using System.Reactive.Linq;
    using System.Reactive.Subjects;
    using Splat;
    using Xamarin.Forms;
    using MenuItem = AppShopingCart.Root.MenuItem;

    public partial class MasterPage : ContentPage
    {
        public MasterViewModel ViewModel { get; private set; }

        /// <summary>
        /// AsObservable hides the subject, so subscribers can listen but cannot push items
        /// themselves.
        /// </summary>
        public IObservable<MenuItem> OnMenuItemSelected => MenuItemSubject.AsObservable();

        protected Subject<MenuItem> MenuItemSubject { get; private set; }

        public MasterPage()
        {
            InitializeComponent();

            ViewModel = Locator.Current.GetService<MasterViewModel>();

            BindingContext = ViewModel;

            ViewModel.NavigateTo();

            MenuItemSubject = new Subject<MenuItem>();
        }

        private void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Null on deselection, or any non-MenuItem selection, publishes nothing.
            if (e.SelectedItem is MenuItem item)
            {
                MenuItemSubject.OnNext(item);
            }
        }
    }
}
