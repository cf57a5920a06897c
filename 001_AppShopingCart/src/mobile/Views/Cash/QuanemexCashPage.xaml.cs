/*
 * Builds one row of a list in code as a three-column grid of small labels. The labels are bound to
 * a recipient's Person, Contact and Amount, and Amount is formatted through a converter.
 * FindResource looks up every font size, color and converter, first in the parentValues entries in
 * iteration order and then in the application's resources. A missing key throws instead of
 * returning null.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace AppShopingCart.Views.Cash
{
    public partial class QuanemexCashPage : ContentPage
    {
        private sealed partial class nx
        {
            internal object LoadDataTemplate()
            {
                var grid = new Grid
                {
                    Margin = new Thickness(0, 0, 0, 5)
                };
                // All three columns are Star with equal weight, so they split the width evenly,
                // for example 100 units each in a 300-wide row.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var personLabel = new Label
                {
                    FontSize = (double)FindResource("FontSizeTiny"),
                    TextColor = (Color)FindResource("Color06")
                };
                personLabel.SetBinding(Label.TextProperty, nameof(CashRecipientObject.Person));
                Grid.SetColumn(personLabel, 0);
                grid.Children.Add(personLabel);

                var contactLabel = new Label
                {
                    FontSize = (double)FindResource("FontSizeTiny"),
                    TextColor = (Color)FindResource("Color06")
                };
                contactLabel.SetBinding(Label.TextProperty, nameof(CashRecipientObject.Contact));
                Grid.SetColumn(contactLabel, 1);
                grid.Children.Add(contactLabel);

                var amountLabel = new Label
                {
                    FontSize = (double)FindResource("FontSizeTiny"),
                    HorizontalTextAlignment = TextAlignment.End,
                    TextColor = (Color)FindResource("Color06")
                };
                // The amount goes through the converter resource before display and is
                // end-aligned, so amounts of different lengths line up on the right edge.
                amountLabel.SetBinding(Label.TextProperty, new Binding(nameof(CashRecipientObject.Amount), converter: (IValueConverter)FindResource("decimalToMoneyInvariant")));
                Grid.SetColumn(amountLabel, 2);
                grid.Children.Add(amountLabel);

                return grid;
            }

            private object FindResource(string key)
            {
                // When parentValues is null, the search skips straight to the application
                // resources.
                if (parentValues != null)
                {
                    foreach (object parent in parentValues)
                    {
                        // Providers whose resources have not been created are skipped. The first
                        // parent that holds the key wins, so nearer entries shadow later ones.
                        if (parent is IResourcesProvider provider && provider.IsResourcesCreated
                            && provider.Resources.TryGetValue(key, out object value))
                            return value;
                        if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out object dictionaryValue))
                            return dictionaryValue;
                    }
                }

                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object appValue))
                    return appValue;

                throw new KeyNotFoundException("StaticResource not found for key " + key);
            }
        }
    }
}
