/*
 * Builds the page for paying an order again in code: a header, a credit card list whose footer
 * shows the selected card with a CVV entry, the order number and balance, a clickable time slot
 * row, and a pay button, all bound to the binding context. Styles, colors and converters come from
 * FindResource.
 */
using System.Collections.Generic;
using AppShopingCart.Behaviors;
using AppShopingCart.Controls;
using AppShopingCart.Resources;
using AppShopingCart.Utilities;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Views.Orders
{
    public partial class PayOrderPage : ContentPage, IPage
    {
        /// <summary>
        /// The loading indicator and the card list bind to the same IsLoading flag, with the list's
        /// visibility inverted, so only one of them shows.
        /// </summary>
        private void InitializeComponent()
        {
            SetBinding(NavigationPage.HasBackButtonProperty, new Binding("HasBackButton"));
            Title = "Volver a pagar";

            var closeItem = new ToolbarItem
            {
                IconImageSource = "button_close_white",
                Text = AppResources.cart_close_icon_text,
                Order = ToolbarItemOrder.Primary
            };
            closeItem.Clicked += ToolbarItem_Clicked;
            ToolbarItems.Add(closeItem);

            var rootGrid = new Grid
            {
                Padding = new Thickness(0, 0, 0, 15)
            };
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = 40 });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // Header
            var headerLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = FindResource<Color>("Color05"),
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            headerLayout.Children.Add(new Label
            {
                Text = "Volver a pagar",
                TextColor = FindResource<Color>("Color01"),
                FontSize = FindResource<double>("FontSizeHuge"),
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            });
            rootGrid.Children.Add(headerLayout);

            // Body
            var bodyLayout = new StackLayout
            {
                Padding = new Thickness(10, 6)
            };
            Grid.SetRow(bodyLayout, 1);

            var loadingIndicator = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsLoading"));
            loadingIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading"));
            bodyLayout.Children.Add(loadingIndicator);

            var creditCardList = new ListView
            {
                ItemTemplate = FindResource<DataTemplate>("PickCreditCartItemTemplate"),
                HasUnevenRows = true,
                SeparatorVisibility = SeparatorVisibility.None,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            creditCardList.SetBinding(ListView.ItemsSourceProperty, new Binding("MyCreditCards"));
            creditCardList.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("IsLoading", converter: FindResource<IValueConverter>("InvertBooleanDefaultFalse")));

            var itemClickedBehavior = new ListViewItemClickedBehavior();
            itemClickedBehavior.SetBinding(ListViewItemClickedBehavior.CommandProperty, new Binding("CreditCardSelectedCommand"));
            creditCardList.Behaviors.Add(itemClickedBehavior);

            // List footer
            var footerLayout = new StackLayout
            {
                Spacing = 15,
                Padding = new Thickness(0, 25, 0, 0)
            };
            footerLayout.Children.Add(new BoxView { Style = FindResource<Style>("LineSeparator") });

            // Selected card
            var selectedCardGrid = new Grid
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            selectedCardGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 80 });
            selectedCardGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            selectedCardGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var cardTypeImage = new Image
            {
                Aspect = Aspect.AspectFit,
                WidthRequest = 40,
                VerticalOptions = LayoutOptions.Center
            };
            cardTypeImage.SetBinding(Image.SourceProperty, new Binding("SelectedCreditCard.DisplayType"));
            selectedCardGrid.Children.Add(cardTypeImage, 0, 0);

            var cardInfoLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center
            };
            var cardNumberLabel = new Label
            {
                TextColor = FindResource<Color>("Color01"),
                FontSize = FindResource<double>("FontSizeRegular")
            };
            cardNumberLabel.SetBinding(Label.TextProperty, new Binding("SelectedCreditCard.DisplayNumber"));
            cardInfoLayout.Children.Add(cardNumberLabel);

            var cardExpirationLabel = new Label
            {
                TextColor = FindResource<Color>("Color09"),
                FontSize = FindResource<double>("FontSizeSmall")
            };
            cardExpirationLabel.SetBinding(Label.TextProperty,
                new Binding("SelectedCreditCard.DisplayExpiration", stringFormat: "Vence el {0}"));
            cardInfoLayout.Children.Add(cardExpirationLabel);
            selectedCardGrid.Children.Add(cardInfoLayout, 1, 0);

            var cvvEntry = new Entry
            {
                Placeholder = "CVV",
                WidthRequest = 80,
                Keyboard = Keyboard.Numeric,
                IsTextPredictionEnabled = false,
                IsSpellCheckEnabled = false,
                FontSize = FindResource<double>("FontSizeRegular"),
                TextColor = FindResource<Color>("Color09"),
                VerticalOptions = LayoutOptions.Center
            };
            cvvEntry.SetBinding(Entry.TextProperty, new Binding("CreditCardCVV", BindingMode.TwoWay));
            selectedCardGrid.Children.Add(cvvEntry, 2, 0);
            footerLayout.Children.Add(selectedCardGrid);

            // Order number
            var orderNumberLayout = new StackLayout();
            orderNumberLayout.Children.Add(new BoxView { Style = FindResource<Style>("LineSeparator") });
            var orderNumberLabel = new Label
            {
                Margin = new Thickness(0, 12),
                FontAttributes = FontAttributes.Bold,
                FontSize = FindResource<double>("FontSizeBigger")
            };
            orderNumberLabel.SetBinding(Label.TextProperty, new Binding("Order.OrderNumber", stringFormat: "Pedido {0}"));
            orderNumberLayout.Children.Add(orderNumberLabel);
            orderNumberLayout.Children.Add(new BoxView { Style = FindResource<Style>("LineSeparator") });
            footerLayout.Children.Add(orderNumberLayout);

            // Balance
            var balanceGrid = new Grid
            {
                BackgroundColor = Color.White
            };
            balanceGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            balanceGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            for (int row = 0; row < 5; row++)
            {
                balanceGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            balanceGrid.Children.Add(CreateBalanceCaption(AppResources.cart_discount_footer_label), 0, 0);
            balanceGrid.Children.Add(CreateBalanceCaption(AppResources.cart_shipping_footer_label), 0, 1);
            balanceGrid.Children.Add(CreateBalanceCaption(AppResources.cart_tax_footer_label), 0, 2);
            balanceGrid.Children.Add(CreateBalanceCaption(AppResources.cart_subtotal_footer_label), 0, 3);

            var totalCaption = CreateBalanceCaption(AppResources.cart_total_footer_label);
            totalCaption.FontAttributes = FontAttributes.Bold;
            totalCaption.VerticalOptions = LayoutOptions.EndAndExpand;
            balanceGrid.Children.Add(totalCaption, 0, 4);

            balanceGrid.Children.Add(CreateBalanceAmount("OrderBalance.OrderDiscount"), 1, 0);
            balanceGrid.Children.Add(CreateBalanceAmount("OrderBalance.ShippingCost"), 1, 1);
            balanceGrid.Children.Add(CreateBalanceAmount("OrderBalance.TaxAmount"), 1, 2);
            balanceGrid.Children.Add(CreateBalanceAmount("OrderBalance.CurrentAmount"), 1, 3);

            var totalAmount = CreateBalanceAmount("OrderBalance.TotalAmount");
            totalAmount.TextColor = FindResource<Color>("Color03");
            totalAmount.FontAttributes = FontAttributes.Bold;
            totalAmount.VerticalOptions = LayoutOptions.EndAndExpand;
            balanceGrid.Children.Add(totalAmount, 1, 4);
            footerLayout.Children.Add(balanceGrid);

            footerLayout.Children.Add(new BoxView { Style = FindResource<Style>("LineSeparator") });
            creditCardList.Footer = footerLayout;
            bodyLayout.Children.Add(creditCardList);

            // Time slot
            var timeSlotGrid = new Grid
            {
                Margin = new Thickness(0, 25, 0, 0)
            };
            timeSlotGrid.RowDefinitions.Add(new RowDefinition { Height = FindResource<GridLength>("SectionHeaderHeight") });
            timeSlotGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            timeSlotGrid.Children.Add(new Label
            {
                Text = "Horario de recogida/entrega:",
                Style = FindResource<Style>("PaymentSectionHeader")
            });

            var frameStyle = new OnPlatform<Style>();
            frameStyle.Platforms.Add(new On
            {
                Platform = new List<string> { "iOS" },
                Value = FindResource<Style>("PaymentCellFramesIOS")
            });
            frameStyle.Platforms.Add(new On
            {
                Platform = new List<string> { "Android" },
                Value = FindResource<Style>("PaymentCellFramesAndroid")
            });

            var timeSlotFrame = new Frame
            {
                BackgroundColor = FindResource<Color>("Color06"),
                Style = frameStyle
            };
            Grid.SetRow(timeSlotFrame, 1);

            var timeSlotRowGrid = new Grid
            {
                Padding = new Thickness(0, 0, 12, 0)
            };
            timeSlotRowGrid.RowDefinitions.Add(new RowDefinition());
            timeSlotRowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = FindResource<GridLength>("SectionRowMarket") });
            timeSlotRowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            timeSlotRowGrid.Children.Add(new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Color = FindResource<Color>("Color05")
            });

            var timeSlotContent = new ClickableContent();
            timeSlotContent.Clicked += TimeSlot_Clicked;

            var timeSlotLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(6, -15, 2, 20)
            };

            var timeSlotTextLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            var timeSlotDateLabel = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                FontSize = FindResource<double>("FontSizeMedium")
            };
            timeSlotDateLabel.SetBinding(Label.TextProperty, new Binding("Order.TimeslotDate"));
            timeSlotTextLayout.Children.Add(timeSlotDateLabel);

            var timeSlotLabel = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                FontSize = FindResource<double>("FontSizeMedium")
            };
            timeSlotLabel.SetBinding(Label.TextProperty, new Binding("Order.Timeslot"));
            timeSlotTextLayout.Children.Add(timeSlotLabel);
            timeSlotLayout.Children.Add(timeSlotTextLayout);

            timeSlotLayout.Children.Add(new Image
            {
                Source = "button_arrow_right",
                TranslationY = 15,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
                WidthRequest = 25,
                HeightRequest = 25
            });

            timeSlotContent.Content = timeSlotLayout;
            timeSlotRowGrid.Children.Add(timeSlotContent, 1, 0);
            timeSlotFrame.Content = timeSlotRowGrid;
            timeSlotGrid.Children.Add(timeSlotFrame);
            bodyLayout.Children.Add(timeSlotGrid);
            rootGrid.Children.Add(bodyLayout);

            // Pay button
            var payButton = new Button
            {
                Text = "Volver a Pagar",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Style = FindResource<Style>("ActionButtonStyle")
            };
            Grid.SetRow(payButton, 2);
            payButton.SetBinding(Button.CommandProperty, new Binding("PayOrderCommand"));
            rootGrid.Children.Add(payButton);

            Content = rootGrid;
        }

        private Label CreateBalanceCaption(string text)
        {
            return new Label
            {
                Text = text,
                FontSize = FindResource<double>("FontSizeBig"),
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
        }

        /// <summary>
        /// Each amount label binds to the given OrderBalance path and formats its value through the
        /// decimalToMoney converter.
        /// </summary>
        private Label CreateBalanceAmount(string path)
        {
            var label = new Label
            {
                FontSize = FindResource<double>("FontSizeBig"),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                HorizontalTextAlignment = TextAlignment.End
            };
            label.SetBinding(Label.TextProperty,
                new Binding(path, converter: FindResource<IValueConverter>("decimalToMoney")));
            return label;
        }

        /// <summary>
        /// Looks in the page's own resources first and falls back to the application's resources; a
        /// value of another type fails at the cast.
        /// </summary>
        private T FindResource<T>(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var localValue))
            {
                return (T)localValue;
            }
            return (T)Application.Current.Resources[key];
        }
    }
}
