/*
 * Builds one order row for a list in code, as a swipeable card whose content binds to properties
 * of the order item it is shown for. LoadDataTemplate nests a thin colored strip and a stack of
 * text rows and action buttons in a white grid, then a frame, then a SwipeView with two right-side
 * swipe actions. CreateSwipeItem and CreateActionContent build the repeated action pieces. Every
 * command binding in the tree gets the whole item as its parameter. All colors, sizes, styles and
 * the money converter are looked up by key in the current application's resources, so those keys
 * must exist before the template is loaded.
 */
using AppShopingCart.Controls;
using Xamarin.Forms;

namespace AppShopingCart
{
    public partial class App : Application
    {
        private sealed partial class OrderSummaryItemTemplate
        {
            /// <summary>
            /// Each call builds a new, independent tree. The bindings name only paths and no
            /// source, so they resolve against whatever BindingContext the hosting list gives the
            /// returned view, normally one order item.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // These become RightItems below, so they are revealed from the card's right edge.
                // Reveal mode leaves them in place until tapped rather than firing a command on a
                // full swipe.
                var swipeItems = new SwipeItems
                {
                    Mode = SwipeMode.Reveal
                };
                // Items appear in the order they are added, so the tracking action comes before
                // the variations action.
                swipeItems.Add(CreateSwipeItem("Color05", "ViewDeliveryCommand", "ic_location", "Seguimiento"));
                swipeItems.Add(CreateSwipeItem("Color02", "ViewVariationCommand", "button_check", "Variaciones"));

                var statusLine = new BoxView
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Resource<Color>("Color02")
                };

                var numberLabel = new Label
                {
                    FontSize = Resource<double>("FontSizeBig"),
                    Style = Resource<Style>("ListPrimaryLabelBold")
                };
                // The format wraps the bound value, so a Number of 57 is shown as "Pedido # 57".
                numberLabel.SetBinding(Label.TextProperty, new Binding("Number", stringFormat: "Pedido # {0}"));

                var orderDateLabel = new Label
                {
                    Style = Resource<Style>("ListSecondaryLabel"),
                    Margin = new Thickness(0, 0, 10, 0),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    HorizontalTextAlignment = TextAlignment.End
                };
                // No format is given, so the text is whatever the binding turns OrderDate into.
                orderDateLabel.SetBinding(Label.TextProperty, new Binding("OrderDate"));

                var headerLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Children = { numberLabel, orderDateLabel }
                };

                var shippingRateDetailsLabel = new Label
                {
                    FontSize = Resource<double>("FontSizeRegular"),
                    FontAttributes = FontAttributes.Italic,
                    Margin = new Thickness(0, 0, 0, 4),
                    Style = Resource<Style>("ListPrimaryLabelBold")
                };
                shippingRateDetailsLabel.SetBinding(Label.TextProperty, new Binding("ShippingRateDetails"));

                var statusLabel = new Label
                {
                    Style = Resource<Style>("ListSecondaryLabel"),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start
                };
                // For example, a Status of "Enviado" is shown as "Estatus: Enviado".
                statusLabel.SetBinding(Label.TextProperty, new Binding("Status", stringFormat: "Estatus: {0}"));

                var amountLabel = new Label
                {
                    Style = Resource<Style>("ListSecondaryLabel"),
                    Margin = new Thickness(0, 0, 10, 0),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    HorizontalTextAlignment = TextAlignment.End
                };
                // The binding runs the converter first and then applies the format to its result.
                // So an Amount passes through decimalToMoney, and the converted text is placed
                // after "Monto: ".
                amountLabel.SetBinding(Label.TextProperty, new Binding("Amount",
                    converter: Resource<IValueConverter>("decimalToMoney"),
                    stringFormat: "Monto: {0}"));

                var statusLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Children = { statusLabel, amountLabel }
                };

                var payButton = new Button
                {
                    BackgroundColor = Resource<Color>("Color08"),
                    HorizontalOptions = LayoutOptions.End,
                    Text = "Pagar",
                    HeightRequest = 20,
                    FontSize = Resource<double>("FontSizeSmall"),
                    Padding = new Thickness(8, 0),
                    Margin = new Thickness(0, 0, 20, 0),
                    TextColor = Resource<Color>("Color07"),
                    FontAttributes = FontAttributes.Bold
                };
                // The button is shown only while the item's Paymented value is true.
                payButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("Paymented"));
                payButton.SetBinding(Button.CommandProperty, new Binding("ViewPayOrderCommand"));
                // The "." path binds the item itself, so ViewPayOrderCommand receives the whole
                // order rather than one of its properties.
                payButton.SetBinding(Button.CommandParameterProperty, new Binding("."));

                // The row's height request of 28 leaves room around the 20-high pay button and the
                // icon buttons beside it.
                var buttonsLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    HeightRequest = 28,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Children =
                    {
                        payButton,
                        CreateActionContent("AllowModify", "ModifyCommand", "button_edit"),
                        CreateActionContent("BuyAgain", "AddToCartCommand", "button_add_to_cart")
                    }
                };

                var detailsLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Spacing = 3,
                    Padding = new Thickness(0, 8),
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Children = { headerLayout, shippingRateDetailsLabel, statusLayout, buttonsLayout }
                };
                // Column 1 is the star-width column defined below, so the details take all width
                // left after the strip.
                Grid.SetColumn(detailsLayout, 1);

                var itemGrid = new Grid
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.White,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(6) },
                        new ColumnDefinition { Width = GridLength.Star }
                    }
                };
                // The strip sets no column, so it stays in column 0, the fixed 6-unit strip on the
                // card's left edge, colored from Color02.
                itemGrid.Children.Add(statusLine);
                itemGrid.Children.Add(detailsLayout);

                var itemFrame = new Frame
                {
                    Padding = new Thickness(0),
                    Margin = new Thickness(10, 8),
                    BorderColor = Resource<Color>("Color09"),
                    HasShadow = Device.RuntimePlatform == Device.Android,
                    Content = itemGrid
                };

                return new SwipeView
                {
                    RightItems = swipeItems,
                    Content = itemFrame
                };
            }

            /// <summary>
            /// Builds one swipe action as a grid of two equal star rows, the icon above the
            /// caption, on a 110-wide tile. The tile's background comes from the given color key,
            /// and its command is taken from the given path.
            /// </summary>
            private static SwipeItemView CreateSwipeItem(string colorKey, string commandPath, string imageSource, string text)
            {
                var image = new Image
                {
                    Source = ImageSource.FromFile(imageSource),
                    Style = Resource<Style>("OrderSwipeItemImage")
                };
                Grid.SetRow(image, 0);

                var label = new Label
                {
                    Text = text,
                    Style = Resource<Style>("OrderSwipeItemLabel")
                };
                Grid.SetRow(label, 1);

                var grid = new Grid
                {
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Star },
                        new RowDefinition { Height = GridLength.Star }
                    },
                    Padding = new Thickness(6, 0),
                    RowSpacing = 6
                };
                grid.Children.Add(image);
                grid.Children.Add(label);

                var swipeItem = new SwipeItemView
                {
                    BackgroundColor = Resource<Color>(colorKey),
                    WidthRequest = 110,
                    Content = grid
                };
                swipeItem.SetBinding(SwipeItemView.CommandProperty, new Binding(commandPath));
                // As with the pay button, the swipe command receives the bound item itself.
                swipeItem.SetBinding(SwipeItemView.CommandParameterProperty, new Binding("."));
                return swipeItem;
            }

            /// <summary>
            /// Builds a tappable icon whose visibility and command both come from bound paths. The
            /// icon is a cached image sized square from AddToCartImageSize, and the right margin of
            /// 20 spaces it from the next button.
            /// </summary>
            private static ClickableContent CreateActionContent(string visibilityPath, string commandPath, string imageSource)
            {
                var content = new ClickableContent
                {
                    VerticalOptions = LayoutOptions.End,
                    Padding = new Thickness(4),
                    HorizontalOptions = LayoutOptions.End,
                    Margin = new Thickness(0, 0, 20, 0),
                    Content = new FFImageLoading.Forms.CachedImage
                    {
                        WidthRequest = Resource<double>("AddToCartImageSize"),
                        HeightRequest = Resource<double>("AddToCartImageSize"),
                        Source = ImageSource.FromFile(imageSource)
                    }
                };
                content.SetBinding(VisualElement.IsVisibleProperty, new Binding(visibilityPath));
                content.SetBinding(ClickableContent.CommandProperty, new Binding(commandPath));
                // The whole item is again passed to the command, here through
                // CommandParamsProperty.
                content.SetBinding(ClickableContent.CommandParamsProperty, new Binding("."));
                return content;
            }

            /// <summary>
            /// Unboxes a resource by key with a direct cast. The stored object must be exactly T;
            /// for example, a size stored as an int and read as double makes this cast throw.
            /// </summary>
            private static T Resource<T>(string key)
            {
                return (T)Application.Current.Resources[key];
            }
        }
    }
}
