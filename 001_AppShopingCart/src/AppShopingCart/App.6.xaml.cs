/*
 * Builds, in code, a list row that lets the user pick one option: a radio image in a fixed left
 * column and a stack of labels in the remaining width. Every binding resolves against the cell's
 * BindingContext, so each item must expose IsSelected, IsAvailable, DisplayName, DisplayDesc and
 * MsjUnavailable. Styles, font sizes and converters come from the application's resource
 * dictionary at the moment the cell is created.
 */
using Xamarin.Forms;

namespace AppShopingCart
{
    public partial class App : Application
    {
        private ViewCell CreateSelectableOptionCell()
        {
            var grid = new Grid
            {
                Padding = new Thickness(15, 4),
                ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("30, *")
            };

            var radio = new Image
            {
                VerticalOptions = LayoutOptions.EndAndExpand,
                Style = (Style)Resources["RadioButtonImage"]
            };
            // The image source follows IsSelected through the converter, so selecting an item
            // redraws its radio without rebuilding the cell.
            radio.SetBinding(Image.SourceProperty, new Binding("IsSelected", converter: (IValueConverter)Resources["RadioButtonSelectedConverter"]));
            // Hides the radio while IsAvailable equals the trigger's "False" value, so an
            // unavailable option shows no selector.
            var radioTrigger = new DataTrigger(typeof(Image))
            {
                Binding = new Binding("IsAvailable"),
                Value = "False"
            };
            radioTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            radio.Triggers.Add(radioTrigger);
            grid.Children.Add(radio);

            var textStack = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // Without this the stack would default to column 0 and overlap the radio image.
            Grid.SetColumn(textStack, 1);

            var nameLabel = new Label
            {
                Margin = new Thickness(10, 0, 0, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontAttributes = FontAttributes.Bold,
                FontSize = (double)Resources["FontSizeRegular"]
            };
            nameLabel.SetBinding(Label.TextProperty, new Binding("DisplayName"));
            var nameTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsAvailable"),
                Value = "False"
            };
            // Greys the option name while the item is unavailable.
            nameTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.Gray });
            nameLabel.Triggers.Add(nameTrigger);
            textStack.Children.Add(nameLabel);

            var descriptionLabel = new Label
            {
                Margin = new Thickness(10, 0, 0, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontSize = (double)Resources["FontSizeRegular"]
            };
            descriptionLabel.SetBinding(Label.TextProperty, new Binding("DisplayDesc"));
            // Description and unavailable message bind visibility to the same IsAvailable value
            // through different converters.
            descriptionLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAvailable", converter: (IValueConverter)Resources["BooleanDefaultTrue"]));
            textStack.Children.Add(descriptionLabel);

            var unavailableLabel = new Label
            {
                Margin = new Thickness(10, 0, 0, 0),
                HorizontalOptions = LayoutOptions.Start,
                Style = (Style)Resources["ListUnavailableLabel"]
            };
            unavailableLabel.SetBinding(Label.TextProperty, new Binding("MsjUnavailable"));
            unavailableLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAvailable", converter: (IValueConverter)Resources["InvertBooleanDefaultFalse"]));
            textStack.Children.Add(unavailableLabel);

            grid.Children.Add(textStack);

            return new ViewCell { View = grid };
        }
    }
}
