// The item templates of the App's resources that stand as code (issue 10): builders of App variants that don't compile
// with this App, copied here as they stand: LoadDataTemplate from App.5.xaml.cs, CarritoPageCustomCell from App.7.xaml.cs,
// CreateMessageTemplate from App.8.xaml.cs, MenuOptionDataTemplate from AppShopingCart/App.4.xaml.cs. The builders of
// App.cs, App.2.xaml.cs, App.6.xaml.cs and AppShopingCart/App.3.xaml.cs are built as parts of this App.
using AppShopingCart.Controls;
using AppShopingCart.Fonts;
using AppShopingCart.TemplateSelector;
using FFImageLoading.Forms;
using Plugin.MaterialDesignControls.Material3;
using Xamarin.Forms;

namespace AppShopingCart
{
    public partial class App
    {
        // Called after InitializeComponent: the templates that pages take by key from the App's resources.
        void AddItemTemplates()
        {
            Resources.Add("SelectIemTemplate", new DataTemplate(CreateSelectableOptionCell));
            Resources.Add("MyLoyaltyDetailsTemplate", CreateHambuguerMenuDataTemplateBalance());
            Resources.Add("MyOrdersItemTemplate", new DataTemplate(new t().LoadDataTemplate));
            Resources.Add("ProductCategoriesItemTemplate", CreateHomeImageCardTemplate());
            Resources.Add("SubcategoriesItemTemplate", CreateHomeImageCardTemplate());
            Resources.Add("ProductsItemTemplateSearch", new DataTemplate(new MenuOptionDataTemplate().LoadDataTemplate));
            Resources.Add("NotificationsItemTemplate", CreateMessageTemplate());
            CarritoPageCustomCell();
            Resources.Add("MyShoppingListsItemTemplate", Resources["ItemTemplateCarritoCliente"]);
            Resources.Add("CartItemTemplateSelector", new CartItemTemplateSelector
            {
                ValidTemplate = (DataTemplate)Resources["ProductsInCartDataTemplate"],
                InvalidTemplate = (DataTemplate)LoadDataTemplate()
            });
        }

        private object LoadDataTemplate()
        {
            return new DataTemplate(() =>
            {
                //Cell View
                ViewCell viewCell = new ViewCell();

                //ViewStockHierarchyHost
                Grid viewStockHierarchyHost = new Grid();
                viewStockHierarchyHost.BackgroundColor = Color.White;
                viewStockHierarchyHost.ColumnDefinitions = new ColumnDefinitionCollection { new ColumnDefinition { Width = new GridLength(70, GridUnitType.Absolute) }, new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) } };
                viewStockHierarchyHost.RowDefinitions = new RowDefinitionCollection { new RowDefinition { Height = GridLength.Auto }, new RowDefinition { Height = GridLength.Auto }, new RowDefinition { Height = new GridLength(2, GridUnitType.Absolute) } };
                viewStockHierarchyHost.Padding = new Thickness(15, 4);

                //ProductImageCell
                CachedImage productImageCell = new CachedImage();
                productImageCell.SetBinding(CachedImage.SourceProperty, "ImageUrl");
                productImageCell.Aspect = Aspect.AspectFit;
                productImageCell.VerticalOptions = LayoutOptions.CenterAndExpand;
                productImageCell.HorizontalOptions = LayoutOptions.FillAndExpand;
                productImageCell.HeightRequest = (double)Application.Current.Resources["CategoryListProductImageSize"]; ;
                productImageCell.WidthRequest = (double)Application.Current.Resources["CategoryListProductImageSize"]; ;
                viewStockHierarchyHost.Children.Add(productImageCell);

                //Host For Title Label and Warning Image
                Grid viewStockParentHierarchyHost = new Grid();
                viewStockParentHierarchyHost.RowSpacing = 8;
                viewStockParentHierarchyHost.Padding = new Thickness(3, 0, 10, 20); ;
                viewStockParentHierarchyHost.RowDefinitions = new RowDefinitionCollection { new RowDefinition { Height = GridLength.Auto }, new RowDefinition { Height = GridLength.Auto }, new RowDefinition { Height = GridLength.Auto } };
                viewStockParentHierarchyHost.ColumnDefinitions = new ColumnDefinitionCollection() { new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }, new ColumnDefinition { Width = new GridLength(30, GridUnitType.Absolute) } };
                viewStockParentHierarchyHost.SetValue(Grid.ColumnProperty, 1);

                Label textTitle = new Label();//Binding for title
                textTitle.SetBinding(Label.TextProperty, "Name");
                textTitle.VerticalOptions = LayoutOptions.CenterAndExpand;
                textTitle.FontSize = (double)Application.Current.Resources["FontSizeMedium"];
                textTitle.HorizontalOptions = LayoutOptions.StartAndExpand;
                viewStockParentHierarchyHost.Children.Add(textTitle);

                CachedImage warningMessage = new CachedImage();
                warningMessage.Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("ic_warning");
                warningMessage.WidthRequest = 15;
                warningMessage.SetValue(Grid.ColumnProperty, 1);
                warningMessage.HeightRequest = 15;
                warningMessage.HorizontalOptions = LayoutOptions.EndAndExpand;
                warningMessage.VerticalOptions = LayoutOptions.CenterAndExpand;
                viewStockParentHierarchyHost.Children.Add(warningMessage);

                Label labelWarningMessage = new Label();
                labelWarningMessage.Text = "No disponible para esta selección";
                labelWarningMessage.TextColor = (Color)Application.Current.Resources["Color08"];
                labelWarningMessage.FontAttributes = (FontAttributes)new FontAttributesConverter().ConvertFromInvariantString("Bold");
                labelWarningMessage.FontSize = (double)Application.Current.Resources["FontSizeSmall"];
                labelWarningMessage.SetValue(Grid.RowProperty, 1);
                viewStockParentHierarchyHost.Children.Add(labelWarningMessage);

                //RemoveFromCartCommandButton
                ClickableContent removeFromCartCommandButton = new ClickableContent();

                removeFromCartCommandButton.SetBinding(ClickableContent.CommandProperty, "RemoveFromCartCommand");
                removeFromCartCommandButton.SetBinding(ClickableContent.CommandParamsProperty, ".");
                removeFromCartCommandButton.VerticalOptions = LayoutOptions.Center;
                removeFromCartCommandButton.HorizontalOptions = LayoutOptions.EndAndExpand;
                removeFromCartCommandButton.SetValue(Grid.RowProperty, 2);
                removeFromCartCommandButton.SetValue(Grid.ColumnProperty, 1);

                CachedImage buttonRemove = new CachedImage();
                buttonRemove.Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("button_remove");
                buttonRemove.WidthRequest = 15;
                buttonRemove.HeightRequest = 15;
                removeFromCartCommandButton.Content = buttonRemove;
                viewStockParentHierarchyHost.Children.Add(removeFromCartCommandButton);
                viewStockHierarchyHost.Children.Add(viewStockParentHierarchyHost);


                //HorizontalLine    
                BoxView horizontalLine = new BoxView();
                horizontalLine.SetValue(Grid.RowProperty, 2);
                horizontalLine.SetValue(Grid.ColumnSpanProperty, 2);
                horizontalLine.BackgroundColor = (Color)Application.Current.Resources["Color07"];
                horizontalLine.HorizontalOptions = LayoutOptions.FillAndExpand;
                horizontalLine.Margin = new Thickness(4, 0);
                horizontalLine.VerticalOptions = LayoutOptions.EndAndExpand;
                horizontalLine.HeightRequest = 0.6;
                viewStockHierarchyHost.Children.Add(horizontalLine);
                
                viewCell.View = viewStockHierarchyHost;

                return viewCell;
            });
        }

        private void CarritoPageCustomCell()
        {
            Resources.Add("ItemTemplateCarritoCliente", new DataTemplate(() =>
            {
                var cell = new ViewCell();

        var dataCard = new Frame
        {
            Padding = new Thickness(0),
            Margin = new Thickness(10,8),
            BorderColor = (Color)Current.Resources["Color09"],
            HasShadow = Device.RuntimePlatform == Device.Android
        };

        var margennRow = new StackLayout
        {
            HeightRequest = 110,
            Padding = new Thickness(10,6)
        };

        var grid = new Grid
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = Color.White,
            VerticalOptions = LayoutOptions.FillAndExpand,
            ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("6, *, Auto")
        };

        var barColorPendiente = new BoxView()
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = (Color)Current.Resources["Color06"]
                };

                grid.Children.Add(barColorPendiente);

                var info = new StackLayout()
                {
                    Orientation = StackOrientation.Vertical,
                    Spacing = 3,
                    Padding = new Thickness(10),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                };
                Grid.SetColumn(info, 1);

                var label = new Label()
                {
                    FontSize = (double)Resources["FontSizeBig"],
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    FontAttributes = FontAttributes.Bold,
                    Style =  (Style)Resources["ListPrimaryLabelBold"],
                };

                label.SetBinding(Label.TextProperty, new Binding("Name"));

                info.Children.Add(label);

                var labelLetter = new Label
                {
                    Style = (Style)Resources["ListSecondaryLabel"],
                    VerticalOptions = LayoutOptions.StartAndExpand
                };

                labelLetter.SetBinding(Label.TextProperty, new Binding(path: "ItemCount", stringFormat: "{0} Articulos"));
                info.Children.Add(labelLetter);

                var amountDisponible = new Label
                {
                    Style = (Style)Resources["ListSecondaryLabelBold"],
                    VerticalOptions = LayoutOptions.End
                };

                amountDisponible.SetBinding(Label.TextProperty, new Binding(path: "Amount", converter: (IValueConverter)Resources["decimalToMoney"]));
                info.Children.Add(amountDisponible);

                grid.Children.Add(info);

                var removeList = new ClickableContent
                {
                    VerticalOptions = LayoutOptions.End,
                    Padding = new Thickness(10),
                    HorizontalOptions = LayoutOptions.Start,
                    Content = new CachedImage
                    {
                        WidthRequest = (double)Resources["AddToCartImageSize"],
                        HeightRequest = (double)Resources["AddToCartImageSize"],
                        Source = "button_remove",
                    }
                };
                removeList.SetBinding(ClickableContent.CommandProperty, new Binding("RemoveListCommand"));
                removeList.SetBinding(ClickableContent.CommandParamsProperty, new Binding("Id"));

                var copyListToCart = new ClickableContent
                {
                    VerticalOptions = LayoutOptions.End,
                    Padding = new Thickness(10),
                    HorizontalOptions = LayoutOptions.End,
                    Content = new CachedImage
                    {
                        WidthRequest = (double)Resources["AddToCartImageSize"],
                        HeightRequest = (double)Resources["AddToCartImageSize"],
                        Source = "button_add_to_cart",
                    }
                };
                copyListToCart.SetBinding(ClickableContent.CommandProperty, new Binding("CopyListToCartCommand"));
                copyListToCart.SetBinding(ClickableContent.CommandParamsProperty, new Binding("Id"));

                var actions = new StackLayout
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal,
                    Padding = new Thickness(8, 10),
                    Spacing = 6,
                    Children =
                    {
                        removeList,
                        copyListToCart
                    }
                };
                Grid.SetColumn(actions, 2);

                grid.Children.Add(actions);

                margennRow.Children.Add(grid);

                dataCard.Content = margennRow;
                cell.View = dataCard;
                return cell;
            }));
        }

        private static DataTemplate CreateMessageTemplate()
        {
            return new DataTemplate(() =>
            {
                var titleLabel = new Label
                {
                    Margin = new Thickness(5, 2.5, 5, 2.5),
                    BackgroundColor = Color.Transparent,
                    FontAttributes = FontAttributes.Bold,
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    TextColor = Color.Black,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                titleLabel.SetBinding(Label.TextProperty, "Title");

                var headerLayout = new StackLayout
                {
                    Padding = new Thickness(5),
                    BackgroundColor = Color.FromRgb(245, 245, 245),
                    Orientation = StackOrientation.Horizontal
                };
                headerLayout.Children.Add(titleLabel);

                var messageLabel = new Label
                {
                    Margin = new Thickness(2.5),
                    BackgroundColor = Color.Transparent,
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start,
                    TextColor = Color.Black,
                    TextType = TextType.Html,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                messageLabel.SetBinding(Label.TextProperty, "Message");

                var bodyLayout = new StackLayout
                {
                    Padding = new Thickness(5),
                    Orientation = StackOrientation.Horizontal
                };
                bodyLayout.Children.Add(messageLabel);

                var contentLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                contentLayout.Children.Add(headerLayout);
                contentLayout.Children.Add(bodyLayout);

                var frame = new Frame
                {
                    Margin = new Thickness(5),
                    Padding = new Thickness(0),
                    BorderColor = Color.LightGray,
                    HasShadow = false,
                    Content = contentLayout
                };

                return new ViewCell { View = frame };
            });
        }

        private sealed class MenuOptionDataTemplate
        {
            internal object LoadDataTemplate()
            {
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
