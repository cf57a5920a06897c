/*
 * Builds a three-column row in code for a data template: small labels bound to Person, Contact and
 * Amount, with Amount formatted by a converter and right-aligned. Font size, colour and converter
 * come from FindResource, which searches the parent elements' resource dictionaries before falling
 * back to the application's resources.
 */
using Xamarin.Forms;

namespace AppShopingCart.Views.Cash
{
    public partial class CashCheckoutPage : global::Xamarin.Forms.ContentPage, global::AppShopingCart.Views.IPage
    {
        private sealed partial class nq
        {
            internal object LoadDataTemplate()
            {
                // Three equal star columns split the row width into thirds, and the bottom margin
                // of 5 separates stacked rows.
                var grid = new Grid
                {
                    Margin = new Thickness(0, 0, 0, 5),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Star }
                    }
                };

                var personLabel = new Label();
                personLabel.SetBinding(Label.TextProperty, "Person");
                // The direct cast needs the resource to be a double; any other type throws
                // InvalidCastException.
                personLabel.FontSize = (double)FindResource("FontSizeTiny");
                Grid.SetColumn(personLabel, 0);
                personLabel.TextColor = (Color)FindResource("Color06");
                grid.Children.Add(personLabel);

                var contactLabel = new Label();
                contactLabel.SetBinding(Label.TextProperty, "Contact");
                contactLabel.FontSize = (double)FindResource("FontSizeTiny");
                Grid.SetColumn(contactLabel, 1);
                contactLabel.TextColor = (Color)FindResource("Color06");
                grid.Children.Add(contactLabel);

                var amountLabel = new Label();
                // Only Amount goes through the decimalToMoneyInvariant converter; Person and
                // Contact show their bound values unchanged.
                amountLabel.SetBinding(Label.TextProperty, new Binding("Amount", converter: (IValueConverter)FindResource("decimalToMoneyInvariant")));
                amountLabel.FontSize = (double)FindResource("FontSizeTiny");
                Grid.SetColumn(amountLabel, 2);
                amountLabel.HorizontalTextAlignment = TextAlignment.End;
                amountLabel.TextColor = (Color)FindResource("Color06");
                grid.Children.Add(amountLabel);

                return grid;
            }

            private object FindResource(string key)
            {
                // When parentValues is null, lookup goes straight to the application resources.
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        // Parents are checked in enumeration order and the first VisualElement
                        // holding the key wins; other entries are skipped.
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var resource))
                            return resource;
                    }
                }
                // The application dictionary's indexer throws KeyNotFoundException when the key is
                // missing there too.
                return Application.Current.Resources[key];
            }
        }
    }
}
