/*
 * Builds the item template for a list of loyalty entries, where each cell is a three-column grid
 * with a concept line on top and date, points and balance on the row below. The factory lambda
 * runs every time a cell is created, so the colour, font size and style resources are looked up at
 * that point and must exist in application resources with the cast types.
 */
using Xamarin.Forms;

namespace AppShopingCart
{
    public partial class App : Application
    {
        #region DataTemplate

        /// <summary>
        /// The returned template is not tied to any list here and can be assigned as a list's item
        /// template.
        /// </summary>
        private DataTemplate CreateLoyaltyDetailsTemplate()
            => new DataTemplate(() =>
            {
                Label conceptLabel = new Label
                {
                    TextColor = (Color)Application.Current.Resources["Color04"],
                    FontSize = (double)Application.Current.Resources["FontSizeSmall"]
                };
                // With three columns, spanning 3 lets the concept text use the full width of the
                // top row.
                Grid.SetColumnSpan(conceptLabel, 3);
                // Binding paths must match the item's property names exactly, including case; an
                // unmatched path leaves the label empty.
                conceptLabel.SetBinding(Label.TextProperty, "concept");

                Label dateLabel = new Label
                {
                    Style = (Style)Application.Current.Resources["ListPrimaryLabelBold"],
                    HorizontalTextAlignment = TextAlignment.Start
                };
                // The column is not set, so the date sits in column 0, the fixed 100-unit column.
                Grid.SetRow(dateLabel, 1);
                dateLabel.SetBinding(Label.TextProperty, "date");

                Label pointLabel = new Label
                {
                    Style = (Style)Application.Current.Resources["ListPrimaryLabelBold"],
                    HorizontalOptions = LayoutOptions.End
                };
                Grid.SetRow(pointLabel, 1);
                // Points go in the star column, which takes whatever width remains after the two
                // fixed 100-unit columns.
                Grid.SetColumn(pointLabel, 1);
                pointLabel.SetBinding(Label.TextProperty, "Point");

                Label balanceLabel = new Label
                {
                    Style = (Style)Application.Current.Resources["ListPrimaryLabelBold"],
                    HorizontalOptions = LayoutOptions.End
                };
                Grid.SetRow(balanceLabel, 1);
                Grid.SetColumn(balanceLabel, 2);
                balanceLabel.SetBinding(Label.TextProperty, "Balance");

                // Rows are not declared, so the grid creates them from the row indexes its
                // children use.
                Grid grid = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition{Width=new GridLength(100,GridUnitType.Absolute)},
                        new ColumnDefinition{Width=new GridLength(1,GridUnitType.Star)},
                        new ColumnDefinition{Width=new GridLength(100,GridUnitType.Absolute)}
                    },
                    Padding = new Thickness(6,4),
                    Children =
                    {
                        conceptLabel,
                        dateLabel,
                        pointLabel,
                        balanceLabel
                    }
                };

                return new ViewCell { View = grid };
            });

        #endregion
    }
}
