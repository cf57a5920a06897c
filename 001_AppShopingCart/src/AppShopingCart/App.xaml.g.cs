#pragma warning disable 1591
using Xamarin.Forms;

namespace AppShopingCart
{
    public partial class App : global::Xamarin.Forms.Application
    {
        private static object LoadAddressCellTemplate()
        {
            global::Xamarin.Forms.ResourceDictionary resources = global::Xamarin.Forms.Application.Current.Resources;

            global::Xamarin.Forms.BoxView marker = new global::Xamarin.Forms.BoxView
            {
                HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand,
                BackgroundColor = (global::Xamarin.Forms.Color)resources["Color05"]
            };

            global::Xamarin.Forms.Label aliasLabel = new global::Xamarin.Forms.Label
            {
                FontAttributes = global::Xamarin.Forms.FontAttributes.Bold,
                FontSize = (double)resources["FontSizeRegular"],
                TextColor = (global::Xamarin.Forms.Color)resources["Color01"]
            };
            aliasLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, "Alias");

            global::Xamarin.Forms.Label addressLabel = new global::Xamarin.Forms.Label
            {
                Margin = new global::Xamarin.Forms.Thickness(0, 12, 0, 0),
                FontSize = (double)resources["FontSizeRegular"]
            };
            addressLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, "DisplayAddress");

            global::Xamarin.Forms.StackLayout details = new global::Xamarin.Forms.StackLayout
            {
                BackgroundColor = global::Xamarin.Forms.Color.White,
                Padding = new global::Xamarin.Forms.Thickness(12)
            };
            global::Xamarin.Forms.Grid.SetColumn(details, 1);
            details.Children.Add(aliasLabel);
            details.Children.Add(addressLabel);

            global::Xamarin.Forms.Grid grid = new global::Xamarin.Forms.Grid
            {
                Padding = new global::Xamarin.Forms.Thickness(0, 8),
                ColumnDefinitions =
                {
                    new global::Xamarin.Forms.ColumnDefinition { Width = new global::Xamarin.Forms.GridLength(5) },
                    new global::Xamarin.Forms.ColumnDefinition { Width = global::Xamarin.Forms.GridLength.Star }
                }
            };
            grid.Children.Add(marker);
            grid.Children.Add(details);

            global::Xamarin.Forms.ViewCell cell = new global::Xamarin.Forms.ViewCell();
            cell.View = grid;
            return cell;
        }
    }
}

#pragma warning restore 1591
