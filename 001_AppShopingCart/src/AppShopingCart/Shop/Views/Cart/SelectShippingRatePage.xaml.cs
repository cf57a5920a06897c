using System;
using AppShopingCart.Behaviors;
using AppShopingCart.Constants;
using AppShopingCart.Controls;
using AppShopingCart.Converters;
using AppShopingCart.Models;
using AppShopingCart.ViewModels;
using AppShopingCart.ViewModels.Register;

using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;

using ZXing.Net.Mobile.Forms;
using DeliveryAddressResponse = AppShopingCart.Models.DeliveryAddressResponse;
using LocationModel = AppShopingCart.Models.LocationModel;
using TabbedPage = Xamarin.Forms.TabbedPage;
using ListView = Xamarin.Forms.ListView;
using Button = Xamarin.Forms.Button;
using Image = Xamarin.Forms.Image;
using Label = Xamarin.Forms.Label;
using VisualElement = Xamarin.Forms.VisualElement;
using Application = Xamarin.Forms.Application;

namespace AppShopingCart.Shop
{
    //[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectShippingRatePage : TabbedPage
    {

#if false // the handlers are in App/Views/Cart/SelectShippingRatePage.xaml.cs
        void btn_add_contact_Clicked(System.Object sender, System.EventArgs e)
        {
            Navigation.PushAsync(new SelectPickupContactPage());
        }

        void btn_add_address_Clicked(System.Object sender, System.EventArgs e)
        {
            Navigation.PushAsync(new SelectDeliveryCustomAddressPage());
        }
#endif

        void InitializeComponent()
        {
            Resources = new ResourceDictionary();

            var actionableButtonStyle = new Style(typeof(Button))
            {
                BasedOn = (Style)GetStaticResource("ActionButtonStyle")
            };
            actionableButtonStyle.Setters.Add(new Setter { Property = Button.FontSizeProperty, Value = GetStaticResource("FontSizeSmall") });
            actionableButtonStyle.Setters.Add(new Setter { Property = Button.PaddingProperty, Value = new Thickness(3, 2) });
            actionableButtonStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 34d });
            actionableButtonStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 170d });
            actionableButtonStyle.Setters.Add(new Setter { Property = Button.CornerRadiusProperty, Value = 17 });
            actionableButtonStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0, 4) });
            actionableButtonStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
            Resources.Add("ActionableButtonStyle", actionableButtonStyle);

            On<Android>().SetToolbarPlacement(ToolbarPlacement.Bottom);

            Children.Add(CreatePickupPage());
            Children.Add(CreateDeliveryPage());
            Children.Add(CreateExpressPage());
        }

        ContentPage CreatePickupPage()
        {
            var grid = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = 40 },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = 40 },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            grid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy", converter: (IValueConverter)GetStaticResource("InvertBooleanDefaultFalse")));

            var locationHeader = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = (Color)GetStaticResource("Color05"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { CreateTitleLabel("Localidad") }
            };
            grid.Children.Add(locationHeader, 0, 0);

            var locationsList = CreateItemsList("ListLocations", "SelectIemTemplate", "LocationSelectedCommand");
            locationsList.SeparatorVisibility = SeparatorVisibility.None;
            locationsList.Margin = new Thickness(0, 10, 0, 0);
            grid.Children.Add(locationsList, 0, 1);

            var contactHeader = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = (Color)GetStaticResource("Color05"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { CreateTitleLabel("Quien Recoge") }
            };
            grid.Children.Add(contactHeader, 0, 2);

            var addContactButton = new ClickableContent
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(0, 10),
                Content = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal,
                    Children =
                    {
                        new Label
                        {
                            Text = "Agregar un contacto",
                            FontAttributes = FontAttributes.Bold,
                            HorizontalOptions = LayoutOptions.Center,
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                            Margin = new Thickness(0, 0, 15, 0)
                        },
                        new Image
                        {
                            Source = "menu_register",
                            WidthRequest = 15,
                            HeightRequest = 15
                        }
                    }
                }
            };
            addContactButton.Clicked += btn_add_contact_Clicked;

            var contactsList = CreateItemsList("ListContacts", "SelectIemTemplate", "ContactSelectedCommand");
            contactsList.SeparatorVisibility = SeparatorVisibility.None;
            contactsList.Margin = new Thickness(0, 10, 0, 0);
            contactsList.Footer = addContactButton;
            grid.Children.Add(contactsList, 0, 3);

            grid.Children.Add(CreateApplyButton("Aplicar Pickup", "SavePickupCommand"), 0, 4);

            var content = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { grid }
            };

            return new ContentPage
            {
                Title = "Pickup",
                IconImageSource = "ic_tab_pickup.png",
                Content = content
            };
        }

        ContentPage CreateDeliveryPage()
        {
            var header = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0, 4),
                BackgroundColor = (Color)GetStaticResource("Color05"),
                Children = { CreateTitleLabel("Direccion de envío") }
            };

            var addressesList = CreateItemsList("DeliveryAddresses", "SelectAddressTemplate", "DeliveryAddressSelectedCommand");
            addressesList.SeparatorVisibility = SeparatorVisibility.Default;
            addressesList.Header = CreateAddressesHeader();
            addressesList.Footer = new StackLayout
            {
                Children = { CreateAddAddressButton() }
            };

            var content = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { header, addressesList }
            };

            var grid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            grid.Children.Add(content, 0, 0);
            grid.Children.Add(CreateApplyButton("Aplicar Envio", "SaveDeliveryCommand"), 0, 1);

            return new ContentPage
            {
                Title = "Delivery",
                IconImageSource = "ic_tab_delivery.png",
                Content = grid
            };
        }

        ContentPage CreateExpressPage()
        {
            var header = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0, 4),
                BackgroundColor = (Color)GetStaticResource("Color05"),
                Children = { CreateTitleLabel("Entrega por: Delivery Express") }
            };

            var notice = new Frame
            {
                HasShadow = false,
                Padding = new Thickness(25, 8),
                Margin = new Thickness(0, 10, 0, 0),
                BackgroundColor = (Color)GetStaticResource("Color05"),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                CornerRadius = 10,
                Content = new StackLayout
                {
                    Children =
                    {
                        CreateNoticeLabel("Maximo 20 artículos"),
                        CreateNoticeLabel("Entrega en 50 minutos o menos!")
                    }
                }
            };

            var addressesList = CreateItemsList("ExpressAddresses", "SelectAddressTemplate", "ExpressAddressSelectedCommand");
            addressesList.SeparatorVisibility = SeparatorVisibility.Default;
            addressesList.Header = CreateAddressesHeader();
            addressesList.Footer = new StackLayout
            {
                Children =
                {
                    CreateAddAddressButton(),
                    new Image
                    {
                        Source = "popup_delivery_express",
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.End,
                        Aspect = Aspect.AspectFit,
                        HeightRequest = 100
                    }
                }
            };

            var content = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { header, notice, addressesList }
            };

            var grid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            grid.Children.Add(content, 0, 0);
            grid.Children.Add(CreateApplyButton("Aplicar Envio", "SaveExpressCommand"), 0, 1);

            return new ContentPage
            {
                Title = "Express",
                IconImageSource = "ic_tab_express",
                Content = grid
            };
        }

        Label CreateTitleLabel(string text)
        {
            return new Label
            {
                Text = text,
                TextColor = (Color)GetStaticResource("Color01"),
                FontSize = (double)GetStaticResource("FontSizeHuge"),
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
        }

        Label CreateNoticeLabel(string text)
        {
            return new Label
            {
                Text = text,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = (double)GetStaticResource("FontSizeSmall"),
                FontAttributes = FontAttributes.Bold,
                TextColor = (Color)GetStaticResource("Color12")
            };
        }

        Label CreateAddressesHeader()
        {
            return new Label
            {
                Text = "Direcciones",
                Padding = new Thickness(0, 18),
                HorizontalOptions = LayoutOptions.Center,
                TextColor = (Color)GetStaticResource("Color01"),
                FontAttributes = FontAttributes.Bold,
                FontSize = (double)GetStaticResource("FontSizeBigger")
            };
        }

        ClickableContent CreateAddAddressButton()
        {
            var grid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = 20 },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                Margin = new Thickness(70, 0, 0, 0)
            };
            grid.Children.Add(new Image
            {
                Source = "ic_add_address",
                WidthRequest = 15,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Aspect = Aspect.AspectFit,
                HeightRequest = 15
            });
            grid.Children.Add(new Label
            {
                Text = "Agregar una dirección",
                FontAttributes = FontAttributes.Bold,
                FontSize = (double)GetStaticResource("FontSizeSmall"),
                VerticalOptions = LayoutOptions.CenterAndExpand
            }, 1, 0);

            var addAddressButton = new ClickableContent
            {
                Margin = new Thickness(0, 15),
                Content = grid
            };
            addAddressButton.Clicked += btn_add_address_Clicked;
            return addAddressButton;
        }

        ListView CreateItemsList(string itemsSourcePath, string templateKey, string selectedCommandPath)
        {
            var listView = new ListView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HasUnevenRows = true,
                ItemTemplate = (DataTemplate)GetStaticResource(templateKey)
            };
            listView.SetBinding(ListView.ItemsSourceProperty, itemsSourcePath);

            var itemClickedBehavior = new ListViewItemClickedBehavior();
            itemClickedBehavior.SetBinding(ListViewItemClickedBehavior.CommandProperty, selectedCommandPath);
            listView.Behaviors.Add(itemClickedBehavior);
            return listView;
        }

        Button CreateApplyButton(string text, string commandPath)
        {
            var button = new Button
            {
                Text = text,
                Style = (Style)GetStaticResource("ActionableButtonStyle")
            };
            button.SetBinding(Button.CommandProperty, commandPath);
            return button;
        }

        object GetStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
