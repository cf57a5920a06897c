/*
 * Runs product search from a search bar and opens a product chosen from the results. Typing and
 * focusing restart a one-shot 10 ms timer, and when it fires the view model's search runs on the
 * main thread with the current term. Selecting a list item records its product in cart history,
 * then opens that product's page modally.
 */
using System;
using AppShopingCart.Models;
using AppShopingCart.Models.Enums;
using Genesis.Logging.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppShopingCart.Products;
using System.Threading;
using System.Timers;

namespace AppShopingCart.Home
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchProductPage : ContentPage
    {
        public SearchProductViewModel ViewModel { get; set; }
        /// <summary>
        /// AutoReset is false, so Stop followed by Start restarts the countdown, and only the last
        /// restart in a quick series fires a search.
        /// </summary>
        private System.Timers.Timer typingTimer;
        private bool isInitialized = false;

        public SearchProductPage()
        {
            this.ViewModel = LocatorService.GetViewModel<SearchProductViewModel>();
            InitializeComponent();
            this.BindingContext = this.ViewModel;
            this.ViewModel.NavigateTo();

            // SearchBar_TextChanged returns early until this is set.
            this.isInitialized = true;

            this.typingTimer = new System.Timers.Timer();
            this.typingTimer.Interval = 10;
            this.typingTimer.Elapsed += OnTypingTimerElapsed;
            this.typingTimer.AutoReset = false;
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();
            await this.ViewModel.OnAppearing();
        }

        void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var item = e.SelectedItem as ProductItem;
            if (item == null)
                return;

            ViewModel.AddCartHistory(item.ProductId);
            Navigation.PushModalAsync(new NavigationPage(new ProductPage(item.ProductId)));
        }

        private void ClosePageClicked(object sender, EventArgs e)
        {
            this.Navigation.PopModalAsync();
        }

        void SearchBar_Focused(object sender, FocusEventArgs e)
        {
            // Focusing with text already entered searches again; the label is shown in both
            // branches.
            if (this.ViewModel.SearchTerm.Length > 0)
            {
                this.typingTimer.Stop();
                this.typingTimer.Start();
                this.lblsearch.IsVisible = true;
            }
            else
            {
                this.lblsearch.IsVisible = true;
            }
        }
        void SearchBar_Unfocused(object sender, FocusEventArgs e)
        {
            this.lblsearch.IsVisible = false;
        }

        void OnTypingTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the search is
            // marshalled to the UI thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                this.ViewModel.SearchTaskPredic(new SearchParams(this.ViewModel.SearchTerm), CancellationToken.None);
            });
        }

        void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            // For example, terms of one or two characters skip the search, while an empty term or
            // three or more characters restart the timer. When IsValidToTab is true, it is reset
            // and this one change is skipped.
            if (!this.isInitialized
                || (this.ViewModel.SearchTerm.Length < 3 && this.ViewModel.SearchTerm.Length != 0)
                || ViewModel.IsValidToTab)
            {
                this.ViewModel.IsValidToTab = false;
                return;
            }

            this.typingTimer.Stop();
            this.typingTimer.Start();
        }
    }
}
