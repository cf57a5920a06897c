/*
 * Sets up the app shell: it loads the XAML resources, picks the translation culture, shows the
 * login page and hooks the navigation service so the loading indicator is hidden once navigation
 * ends. A failed navigation also shows a popup alert naming the source type, which the user
 * dismisses. Two helpers build data templates in code, both using the styles held in the
 * application's resource dictionary.
 */
using System;
using AppShopingCart.Exceptions;
using AppShopingCart.Interfaces;
using AppShopingCart.Resources;
using AppShopingCart.Services.Navigation;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            // Written out in full because inside App the bare name Resources is the application's
            // resource dictionary, not this class; the culture is set before the first page is
            // created.
            AppShopingCart.Resources.Resources.Culture = TranslationService.CreateCurrentCulture();

            NavigationService.SetMainPage(ViewType.Login);

            AddNavigationEvents();
            
        }

        private void AddNavigationEvents()
        {
            // Both outcomes hide the loader, so an indicator shown before navigating is dismissed
            // whether navigation succeeds or fails.
            var navigate = DependencyService.Get<INavigate>();
            navigate.Navigated += HideLoadingAfterNavigation;

            navigate.NavigationFailed += (s, e) =>
            {
                DependencyService.Get<ILoader>().HideLoading();

                // The push is not awaited; the confirm callback pops the same popup off the stack.
                PopupNavigation.Instance.PushAsync(
                    new Controls.PopupAlert(title: "Navigation",
                        message: $"Navigation failed for type {e.SourceType}",
                        confirmed: () => PopupNavigation.Instance.PopAsync()));
            };
        }

        private void HideLoadingAfterNavigation(object sender, NavigationEventArgs e)
        {
            var loader = DependencyService.Get<ILoader>();
            loader.HideLoading();
        }

        /// <summary>
        /// Builds a 33-unit-high row: a 30-unit column for the arrow and a star column for the
        /// bound Name text.
        /// </summary>
        private DataTemplate CreateNameItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    HeightRequest = 33,
                    Padding = new Thickness(4),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(30) },
                        new ColumnDefinition { Width = GridLength.Star }
                    }
                };

                var image = new Image
                {
                    Source = "button_arrow_right",
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    WidthRequest = 22,
                    HeightRequest = 22,
                    Aspect = Aspect.AspectFit
                };
                // No column is set for the image, so it stays in column 0.
                grid.Children.Add(image);

                var label = new Label
                {
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Style = (Style)Resources["ListPrimaryLabelBold"]
                };
                label.SetBinding(Label.TextProperty, "Name");
                Grid.SetColumn(label, 1);
                grid.Children.Add(label);

                return grid;
            });
        }

        private DataTemplate CreateFullNameCellTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    Padding = new Thickness(8, 4)
                };

                var label = new Label
                {
                    Style = (Style)Resources["ListPrimaryLabel"],
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                label.SetBinding(Label.TextProperty, "FullName");
                grid.Children.Add(label);

                // Unlike the Name template, this one wraps its grid in a ViewCell.
                return new ViewCell { View = grid };
            });
        }

        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
