using System;
using System.Reactive.Linq;
using AppShopingCart.Controls;
#if false // namespaces of another app
using AppShopingCart.Locals;
using AppShopingCart.Locals.Catalogue;
using AppShopingCart.Locals.Cliente;
using AppShopingCart.Locals.EstatusCarrito;
using AppShopingCart.Locals.Plaza;
using AppShopingCart.Logic.Logger;
using AppShopingCart.Models.Api;
using AppShopingCart.Resources;
using AppShopingCart.Services;
using AppShopingCart.Services.NavigationService;
using AppShopingCart.Services.Requests;
using AppShopingCart.Shared;
#endif
using AppShopingCart.TemplateSelector;
using AppShopingCart.Validators;
using AppShopingCart.Views;
using FFImageLoading.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace AppShopingCart
{
	public partial class App : Application
	{
#if false // the constructor of another app's App; its template builder below is part of the built App
		public App()
		{
			try
			{
				InitializeComponent();

				AddShoppingListItemTemplate();

				Texts.Culture = LocalizationResourceManager.Current.CurrentCulture;

				MainPage = new NavigationPage();

				GCalbackRequest.Callback = AppSettings.CallBack;
			}
			catch (Exception ex)
			{
				LogService.Error(ex, "Application context");
			}
		}
#endif
		
		private void AddShoppingListItemTemplate()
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
	}
}
