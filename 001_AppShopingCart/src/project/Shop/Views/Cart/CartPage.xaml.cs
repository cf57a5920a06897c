/*
 * Builds the cart page's whole visual tree in code: toolbar actions, a grouped item list with a
 * notification header and a totals footer, an empty-cart panel, an actions bar and a loading
 * panel. Visibility follows the bound IsLoading and TotalReccord values, and colours, fonts and
 * converters come through GetResource.
 */
using AppShopingCart.Controls;
using AppShopingCart.Resources;
using AppShopingCart.Views.Cart;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart.Shop
{
	//[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CartPage : ContentPage
	{
		private void InitializeComponent()
		{
			var emptyCartItem = new ToolbarItem
			{
				IconImageSource = "button_remove_white",
				Text = AppResources.cart_close_icon_text,
				Order = ToolbarItemOrder.Primary
			};
			emptyCartItem.SetBinding(MenuItem.CommandProperty, "CartEmptyCommand");
			ToolbarItems.Add(emptyCartItem);

			var closeItem = new ToolbarItem
			{
				IconImageSource = "button_close_white",
				Text = AppResources.cart_close_icon_text,
				Order = ToolbarItemOrder.Primary
			};
			closeItem.Clicked += ToolbarItem_Clicked;
			ToolbarItems.Add(closeItem);

			var rootLayout = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			var contentGrid = new Grid
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				RowSpacing = 0,
				RowDefinitions = new RowDefinitionCollection
				{
					new RowDefinition { Height = 36 },
					new RowDefinition { Height = GridLength.Star },
					new RowDefinition { Height = GridLength.Auto }
				}
			};
			contentGrid.SetBinding(IsVisibleProperty, new Binding("IsLoading", converter: GetResource<IValueConverter>("InvertBooleanDefaultFalse")));

			var titleBar = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = GetResource<Color>("Color05"),
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			titleBar.Children.Add(new Label
			{
				Text = AppResources.cart_title,
				TextColor = GetResource<Color>("Color01"),
				FontSize = GetResource<double>("FontSizeHuge"),
				FontAttributes = FontAttributes.Bold,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			});
			contentGrid.Children.Add(titleBar);

			var itemsList = new ListView
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				SeparatorVisibility = SeparatorVisibility.None,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HasUnevenRows = true,
				ItemTemplate = GetResource<DataTemplate>("CartItemTemplateSelector"),
				IsGroupingEnabled = true
			};
			Grid.SetRow(itemsList, 1);
			itemsList.SetBinding(ListView.ItemsSourceProperty, "Cart.Items");
			itemsList.SetBinding(IsVisibleProperty, new Binding("TotalReccord", converter: GetResource<IValueConverter>("IntToBooleanDefaultFalse")));
			itemsList.GroupHeaderTemplate = new DataTemplate(new GroupHeaderTemplate { root = this }.LoadDataTemplate);

			var listHeader = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			var notificationsPanel = new StackLayout
			{
				Padding = new Thickness(0, 4)
			};

			var outOfZoneNotification = new CartNotification
			{
				ImageUrl = "delivery_zone",
				NotificationType = CartNotificationType.Warning,
				Text = AppResources.cart_notifications_outof_zones
			};
			outOfZoneNotification.SetBinding(IsVisibleProperty, "CartNotifications.HasProductsOutOfZone");
			notificationsPanel.Children.Add(outOfZoneNotification);

			var differentDatesNotification = new CartNotification
			{
				ImageUrl = "ic_notification_bell",
				NotificationType = CartNotificationType.Warning,
				Text = AppResources.cart_notifications_distinct_dates
			};
			differentDatesNotification.SetBinding(IsVisibleProperty, "CartNotifications.HasDifferentDates");
			notificationsPanel.Children.Add(differentDatesNotification);

			var productsChangedNotification = new CartNotification
			{
				ImageUrl = "ic_warning",
				NotificationType = CartNotificationType.Warning,
				Text = AppResources.cart_notifications_product_not_available
			};
			productsChangedNotification.SetBinding(IsVisibleProperty, "CartNotifications.DidProductsChange");
			notificationsPanel.Children.Add(productsChangedNotification);

			var minimumAmountNotification = new CartNotification
			{
				ImageUrl = "delivery_box",
				NotificationType = CartNotificationType.Error
			};
			minimumAmountNotification.SetBinding(IsVisibleProperty, "CartNotifications.IsCartUnderTheMinimunAmount");
			minimumAmountNotification.SetBinding(CartNotification.TextProperty, new Binding("Cart.MinimumOrder", stringFormat: "El monto de esta orden estan por debajo del minimo requerido de {0:C}"));
			notificationsPanel.Children.Add(minimumAmountNotification);

			listHeader.Children.Add(notificationsPanel);

			var emptyCartsLabel = new Label
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Text = AppResources.empty_mycarts,
				TextColor = GetResource<Color>("Color01"),
				FontAttributes = FontAttributes.Bold,
				FontSize = GetResource<double>("FontSizeBig")
			};
			emptyCartsLabel.SetBinding(IsVisibleProperty, new Binding("TotalReccord", converter: GetResource<IValueConverter>("IntToBooleanInvert")));
			listHeader.Children.Add(emptyCartsLabel);

			var messagesPanel = new StackLayout
			{
				Padding = new Thickness(0, 10),
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			messagesPanel.SetBinding(IsVisibleProperty, new Binding("Notifications", converter: GetResource<IValueConverter>("IntToBooleanDefaultFalse")));

			var messagesGrid = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HeightRequest = 45,
				Padding = new Thickness(10, 0),
				BackgroundColor = GetResource<Color>("Color06"),
				ColumnDefinitions = new ColumnDefinitionCollection
				{
					new ColumnDefinition { Width = 32 },
					new ColumnDefinition { Width = GridLength.Star }
				}
			};
			var messagesTap = new TapGestureRecognizer();
			messagesTap.Tapped += NotificationClicked;
			messagesGrid.GestureRecognizers.Add(messagesTap);

			messagesGrid.Children.Add(new Image
			{
				Source = "menu_notifications",
				WidthRequest = 26,
				HeightRequest = 26,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			});

			var messagesLabel = new Label
			{
				TextColor = GetResource<Color>("Color02"),
				VerticalOptions = LayoutOptions.CenterAndExpand,
				FontAttributes = FontAttributes.Bold,
				FontSize = GetResource<double>("FontSizeBig")
			};
			messagesLabel.SetBinding(Label.TextProperty, new Binding("Notifications", stringFormat: " {0} mensajes pendientes"));
			Grid.SetColumn(messagesLabel, 1);
			messagesGrid.Children.Add(messagesLabel);

			messagesPanel.Children.Add(messagesGrid);
			listHeader.Children.Add(messagesPanel);
			itemsList.Header = listHeader;

			var listFooter = new StackLayout();

			var totalsContainer = new Grid
			{
				Padding = new Thickness(20)
			};

			var totalsFrame = new Frame
			{
				HasShadow = true,
				CornerRadius = 18f
			};

			var totalsGrid = new Grid
			{
				BackgroundColor = Color.White,
				ColumnDefinitions = new ColumnDefinitionCollection
				{
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = GridLength.Star }
				},
				RowDefinitions = new RowDefinitionCollection
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto }
				}
			};
			totalsGrid.SetBinding(IsVisibleProperty, new Binding("TotalReccord", converter: GetResource<IValueConverter>("IntToBooleanDefaultFalse")));

			AddFooterCaption(totalsGrid, AppResources.cart_discount_footer_label, 0);
			AddFooterCaption(totalsGrid, AppResources.cart_shipping_footer_label, 1);
			AddFooterCaption(totalsGrid, AppResources.cart_tax_footer_label, 2);
			AddFooterCaption(totalsGrid, AppResources.cart_subtotal_footer_label, 3);

			var totalCaption = new Label
			{
				Text = AppResources.cart_total_footer_label,
				FontSize = GetResource<double>("FontSizeMedium"),
				FontAttributes = FontAttributes.Bold,
				Margin = new Thickness(0, 18, 0, 0),
				VerticalOptions = LayoutOptions.EndAndExpand,
				HorizontalOptions = LayoutOptions.EndAndExpand
			};
			Grid.SetRow(totalCaption, 4);
			totalsGrid.Children.Add(totalCaption);

			AddFooterAmount(totalsGrid, "Cart.Discount", 0);
			AddFooterAmount(totalsGrid, "Cart.Shipping", 1);
			AddFooterAmount(totalsGrid, "Cart.Tax", 2);
			AddFooterAmount(totalsGrid, "Cart.Subtotal", 3);

			var totalAmount = new Label
			{
				FontSize = GetResource<double>("FontSizeMedium"),
				TextColor = GetResource<Color>("Color03"),
				Margin = new Thickness(0, 18, 0, 0),
				FontAttributes = FontAttributes.Bold,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				VerticalOptions = LayoutOptions.EndAndExpand,
				HorizontalTextAlignment = TextAlignment.End
			};
			totalAmount.SetBinding(Label.TextProperty, new Binding("Cart.Total", converter: GetResource<IValueConverter>("decimalToMoney")));
			Grid.SetColumn(totalAmount, 1);
			Grid.SetRow(totalAmount, 4);
			totalsGrid.Children.Add(totalAmount);

			totalsFrame.Content = totalsGrid;
			totalsContainer.Children.Add(totalsFrame);
			listFooter.Children.Add(totalsContainer);

			var paymentButton = new Button
			{
				Text = "Proceder a pagar",
				Margin = new Thickness(0, 15, 0, 10),
				WidthRequest = 210,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				Style = GetResource<Style>("ActionButtonStyle"),
				Padding = new Thickness(0, 3),
				HeightRequest = 34,
				CornerRadius = 17
			};
			paymentButton.Clicked += PaymentButtonClicked;
			listFooter.Children.Add(paymentButton);

			itemsList.Footer = listFooter;
			contentGrid.Children.Add(itemsList);

			var emptyCartPanel = new StackLayout();
			Grid.SetRow(emptyCartPanel, 1);
			emptyCartPanel.SetBinding(IsVisibleProperty, new Binding("TotalReccord", converter: GetResource<IValueConverter>("IntToBooleanInvert")));
			emptyCartPanel.Children.Add(new Image
			{
				Source = "empty_cart",
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.CenterAndExpand
			});
			emptyCartPanel.Children.Add(new Label
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
				Text = "El carrito está vacío.",
				TextColor = GetResource<Color>("Color02"),
				FontSize = GetResource<double>("FontSizeBigger")
			});
			contentGrid.Children.Add(emptyCartPanel);

			var actionsBar = new Grid
			{
				HeightRequest = 36,
				Padding = new Thickness(12, 4),
				BackgroundColor = GetResource<Color>("Color02"),
				ColumnDefinitions = new ColumnDefinitionCollection
				{
					new ColumnDefinition { Width = 50 },
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = 50 }
				}
			};
			actionsBar.SetBinding(IsVisibleProperty, new Binding("TotalReccord", converter: GetResource<IValueConverter>("IntToBooleanDefaultFalse")));
			Grid.SetRow(actionsBar, 2);

			var addCouponButton = new ClickableContent
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Content = new Image
				{
					Source = "button_add_coupon",
					WidthRequest = 26,
					HeightRequest = 26
				}
			};
			addCouponButton.SetBinding(ClickableContent.CommandProperty, "AddCouponCommand");
			actionsBar.Children.Add(addCouponButton);

			var addToListButton = new ClickableContent
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Content = new Image
				{
					Source = "button_add_list",
					WidthRequest = 26,
					HeightRequest = 26
				}
			};
			Grid.SetColumn(addToListButton, 2);
			addToListButton.SetBinding(ClickableContent.CommandProperty, "AddToListCommand");
			actionsBar.Children.Add(addToListButton);

			contentGrid.Children.Add(actionsBar);
			rootLayout.Children.Add(contentGrid);

			var loadingPanel = new StackLayout
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};
			loadingPanel.SetBinding(IsVisibleProperty, "IsLoading");
			loadingPanel.Children.Add(new ActivityIndicator
			{
				VerticalOptions = LayoutOptions.Center,
				Color = GetResource<Color>("Color02"),
				IsRunning = true,
				IsVisible = true,
				HorizontalOptions = LayoutOptions.Center
			});
			loadingPanel.Children.Add(new Label
			{
				VerticalOptions = LayoutOptions.StartAndExpand,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
				Text = AppResources.cart_loading_label,
				TextColor = GetResource<Color>("Color02"),
				FontSize = GetResource<double>("FontSizeBigger")
			});
			rootLayout.Children.Add(loadingPanel);

			Content = rootLayout;
		}

		private void AddFooterCaption(Grid grid, string text, int row)
		{
			var caption = new Label
			{
				Text = text,
				FontSize = GetResource<double>("FontSizeMedium"),
				HorizontalOptions = LayoutOptions.EndAndExpand
			};
			Grid.SetRow(caption, row);
			grid.Children.Add(caption);
		}

		private void AddFooterAmount(Grid grid, string path, int row)
		{
			var amount = new Label
			{
				FontSize = GetResource<double>("FontSizeMedium"),
				HorizontalOptions = LayoutOptions.EndAndExpand,
				HorizontalTextAlignment = TextAlignment.End
			};
			amount.SetBinding(Label.TextProperty, new Binding(path, converter: GetResource<IValueConverter>("decimalToMoney")));
			// Column 1 pairs each amount with the caption that AddFooterCaption puts in column 0
			// of the same row.
			Grid.SetColumn(amount, 1);
			Grid.SetRow(amount, row);
			grid.Children.Add(amount);
		}

		private T GetResource<T>(string key)
		{
			// Page resources take precedence; otherwise the application dictionary indexer throws
			// for a missing key.
			if (Resources != null && Resources.TryGetValue(key, out var value))
			{
				return (T)value;
			}

			return (T)Application.Current.Resources[key];
		}
	}
}
