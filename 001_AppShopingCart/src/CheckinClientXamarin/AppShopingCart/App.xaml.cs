/*
 * Sets up the app shell: the constructor loads the XAML resources and installs a
 * RootNavigationPage as the main page, and OnStart writes a burst of sample log entries and then
 * publishes that page's navigation stack through NavigationExtensions. CreateShoppingListCell
 * builds, in code, a shopping-list row whose labels and buttons bind to the row item's Name,
 * Amount, ItemCount, Price, Id and command properties, styled from the same application resources.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AppShopingCart.Contracts;
using AppShopingCart.Controls;
using AppShopingCart.Services;
using AppShopingCart.Views;

using Genesis.Logging;

namespace AppShopingCart
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public App()
        {
            // This must run first because the later Resources lookups for colors, styles, sizes
            // and the decimalToMoney converter depend on the resources it loads from XAML.
            InitializeComponent();

            MainPage = new RootNavigationPage();
        }

        protected override void OnStart()
        {
            // Handle when your app starts
            System.Diagnostics.Debug.WriteLine("OnStart");

            // Eleven passes at four levels give 44 entries, each stamped with the current local
            // time in the current culture's format.
            for (int i = 0; i < 11; i++)
            {
                Log.Error(LoggerSource, "This is an Error: {0}", DateTime.Now.ToString());
                Log.Warning(LoggerSource, "This is a Warning: {0}", DateTime.Now.ToString());
                Log.Information(LoggerSource, "This is a Information: {0}", DateTime.Now.ToString());
                Log.Debug(LoggerSource, "This is a Debug: {0}", DateTime.Now.ToString());
            }

            // This relies on MainPage having been assigned in the constructor, so the navigation
            // stack handed to NavigationExtensions belongs to the RootNavigationPage.
            NavigationExtensions.Navigation = MainPage.Navigation;
        }

        /// <summary>
        /// Every Resources lookup is cast directly, so a missing key or a value of another type
        /// throws while the cell is being built. All bindings resolve against the cell's
        /// BindingContext, which means each row item has to expose the data properties and both
        /// commands itself.
        /// </summary>
        private ViewCell CreateShoppingListCell()
        {
            // No column is set on the marker, so it lands in grid column 0, the fixed 6-unit strip
            // that serves as a colored edge.
            var marker = new BoxView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = (Color)Resources["Color06"]
            };

            var nameLabel = new Label
            {
                FontSize = (double)Resources["FontSizeBig"],
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontAttributes = FontAttributes.Bold,
                Style = (Style)Resources["ListPrimaryLabelBold"]
            };
            nameLabel.SetBinding(Label.TextProperty, "Name");

            var amountSpan = new Span();
            // The two spans are placed one after the other with no separator, so Amount and
            // ItemCount appear run together within one label.
            amountSpan.SetBinding(Span.TextProperty, new Binding("Amount", stringFormat: "{0}"));
            var itemCountSpan = new Span();
            itemCountSpan.SetBinding(Span.TextProperty, "ItemCount");
            var countText = new FormattedString();
            countText.Spans.Add(amountSpan);
            countText.Spans.Add(itemCountSpan);

            var countLabel = new Label
            {
                Style = (Style)Resources["ListSecondaryLabel"],
                VerticalOptions = LayoutOptions.StartAndExpand,
                FormattedText = countText
            };

            var priceLabel = new Label
            {
                VerticalOptions = LayoutOptions.End,
                Style = (Style)Resources["ListSecondaryLabel"]
            };
            // Price is shown through the decimalToMoney converter rather than a plain string
            // format.
            priceLabel.SetBinding(Label.TextProperty, new Binding("Price", converter: (IValueConverter)Resources["decimalToMoney"]));

            var detailsLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { countLabel, priceLabel }
            };

            var infoLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 3,
                Padding = new Thickness(10),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { nameLabel, detailsLayout }
            };
            Grid.SetColumn(infoLayout, 1);

            var removeButton = new ClickableContent
            {
                VerticalOptions = LayoutOptions.End,
                Padding = new Thickness(10),
                HorizontalOptions = LayoutOptions.Start,
                Content = new FFImageLoading.Forms.CachedImage
                {
                    WidthRequest = (double)Resources["AddToCartImageSize"],
                    HeightRequest = (double)Resources["AddToCartImageSize"],
                    Source = "button_remove"
                }
            };
            removeButton.SetBinding(ClickableContent.CommandProperty, "RemoveListCommand");
            // Both buttons pass the row's Id as the command parameter, so the bound commands
            // receive the id of the list rather than the item object.
            removeButton.SetBinding(ClickableContent.CommandParamsProperty, "Id");

            var addToCartButton = new ClickableContent
            {
                VerticalOptions = LayoutOptions.End,
                Padding = new Thickness(10),
                HorizontalOptions = LayoutOptions.End,
                Content = new FFImageLoading.Forms.CachedImage
                {
                    WidthRequest = (double)Resources["AddToCartImageSize"],
                    HeightRequest = (double)Resources["AddToCartImageSize"],
                    Source = "button_add_to_cart"
                }
            };
            addToCartButton.SetBinding(ClickableContent.CommandProperty, "CopyListToCartCommand");
            addToCartButton.SetBinding(ClickableContent.CommandParamsProperty, "Id");

            var actionsLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(8, 10),
                Spacing = 6,
                Children = { removeButton, addToCartButton }
            };
            Grid.SetColumn(actionsLayout, 2);

            // Three columns are used: a 6-unit marker, a star column that takes the remaining
            // width for the text, and an auto column sized to the two buttons.
            var grid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.FillAndExpand,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(6) },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            grid.Children.Add(marker);
            grid.Children.Add(infoLayout);
            grid.Children.Add(actionsLayout);

            // The fixed height of 110 gives every row the same height regardless of its content.
            var container = new StackLayout
            {
                HeightRequest = 110,
                Padding = new Thickness(10, 6),
                Children = { grid }
            };

            var frame = new Frame
            {
                Padding = new Thickness(0),
                Margin = new Thickness(10, 8),
                BorderColor = (Color)Resources["Color09"],
                HasShadow = Device.RuntimePlatform == Device.Android,
                Content = container
            };

            return new ViewCell { View = frame };
        }
    }
}    
