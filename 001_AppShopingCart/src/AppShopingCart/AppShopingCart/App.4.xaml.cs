/*
 * Builds one search history row in code: a ViewCell wrapping a framed stack that holds a
 * three-column grid and a thin separator line. Colors, the icon font and the label style are
 * looked up by key in the application resources each time a row is built. Every interactive
 * element is bound, so the row's binding context must provide TabCommandSearch,
 * DeleteCommandSearch, Name and Icon. Each search and delete command receives the row's Name as
 * its parameter.
 */
using AppShopingCart.Fonts;
using Plugin.MaterialDesignControls.Material3;
using Xamarin.Forms;

namespace AppShopingCart
{
    public partial class App : Application
    {
        private sealed class SearchHistoryItemTemplate
        {
            internal object LoadDataTemplate()
            {
                // Each key read below must exist and hold a value of the type it is cast to, or
                // building the row throws.
                ResourceDictionary resources = Application.Current.Resources;

                Frame frame = new Frame
                {
                    Padding = new Thickness(0),
                    BorderColor = (Color)resources["Color09"],
                    HasShadow = Device.RuntimePlatform == Device.Android
                };

                StackLayout stack = new StackLayout
                {
                    Padding = new Thickness(4, 3, 15, 0),
                    HeightRequest = 35,
                    BackgroundColor = (Color)resources["Color06"]
                };

                // The icon takes the first column at its own width and the name gets a fixed 240
                // units. The third column takes what is left, where the delete button is pushed to
                // the end. The name spans both auto-height rows.
                Grid grid = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Auto },
                        new ColumnDefinition { Width = new GridLength(240) },
                        new ColumnDefinition { Width = GridLength.Star }
                    },
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto }
                    }
                };

                // No column or row is set, so this button sits in column 0, row 0.
                MaterialButton iconButton = new MaterialButton
                {
                    FontFamily = (string)resources["FabricMDL2Assets"],
                    BackgroundColor = Color.Transparent,
                    BorderColor = (Color)resources["Color04"],
                    TextColor = (Color)resources["Color04"],
                    FontSize = 15,
                    IsVisible = true,
                    HorizontalOptions = LayoutOptions.CenterAndExpand
                };
                iconButton.SetBinding(MaterialButton.CommandProperty, "TabCommandSearch");
                iconButton.SetBinding(MaterialButton.CommandParameterProperty, "Name");
                iconButton.SetBinding(MaterialButton.TextProperty, "Icon");
                grid.Children.Add(iconButton);

                Label nameLabel = new Label
                {
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    Style = (Style)resources["ListPrimaryLabel"],
                    MaxLines = 2,
                    LineBreakMode = LineBreakMode.WordWrap
                };
                nameLabel.SetBinding(Label.TextProperty, "Name");
                Grid.SetColumn(nameLabel, 1);
                Grid.SetRowSpan(nameLabel, 2);
                // Tapping the name text runs the same search command, with the same parameter, as
                // the icon button.
                TapGestureRecognizer tapGesture = new TapGestureRecognizer();
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "TabCommandSearch");
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, "Name");
                nameLabel.GestureRecognizers.Add(tapGesture);
                grid.Children.Add(nameLabel);

                MaterialButton deleteButton = new MaterialButton
                {
                    FontFamily = (string)resources["FabricMDL2Assets"],
                    BackgroundColor = Color.Transparent,
                    BorderColor = (Color)resources["Color04"],
                    TextColor = (Color)resources["Color04"],
                    Text = FabricFonts.Cancel,
                    FontSize = 15,
                    HorizontalOptions = LayoutOptions.End
                };
                Grid.SetColumn(deleteButton, 2);
                deleteButton.SetBinding(MaterialButton.CommandProperty, "DeleteCommandSearch");
                deleteButton.SetBinding(MaterialButton.CommandParameterProperty, "Name");
                grid.Children.Add(deleteButton);

                stack.Children.Add(grid);

                // The separator sits under the grid inside the same 35-unit-high stack, so it
                // draws the row's bottom edge.
                BoxView separator = new BoxView
                {
                    BackgroundColor = (Color)resources["Color04"],
                    HeightRequest = 1
                };
                stack.Children.Add(separator);

                frame.Content = stack;

                ViewCell cell = new ViewCell
                {
                    View = frame
                };
                return cell;
            }
        }
    }
}
