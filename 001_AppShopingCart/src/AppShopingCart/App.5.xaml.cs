using System;
using System.Collections.Generic;
using Acr.UserDialogs;
using AppShopingCart.Controls;
using AppShopingCart.Core;
#if false // namespaces of another app
using AppShopingCart.Core.Collections;
using AppShopingCart.Core.Enums;
using AppShopingCart.Core.Services;
using AppShopingCart.Helpers;
using AppShopingCart.Languages;
using AppShopingCart.Models;
using AppShopingCart.Services;
using AppShopingCart.ViewModels.Contacts;
using AppShopingCart.ViewModels.Products;
using AppShopingCart.ViewModels.Stores;
#endif
using AppShopingCart.Views;
using FFImageLoading.Forms;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using ReactiveUI;
using Splat;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;


namespace AppShopingCart
{
    public partial class App : Application
    {
#if false // the members of another app's App; its template builder below is part of the built App
        IUserDialogs _userDialogs;

        public App(bool IsArabic = false)
        {
            InitializeComponent();

            _userDialogs = Splat.Locator.Current.GetService<IUserDialogs>();
            
            Culture();

                AppCenter.LogLevel = Microsoft.AppCenter.LogLevel.Verbose;

            List<Type> t = new List<Type>
            {
                typeof(Analytics),
                typeof(Crashes)
            };

            AppCenter.Start("android={your-android-app-secret};", t.ToArray());

            RegisterDependencyServices();
            ConfigureInversionOfControl();
            ConfigureMaterialDesign();

                if (!IsArabic)
                    MainPage = new SplashPageMenu();
                else
                {
                    var lastLoadPage = new TestReactivePage();

                    MainPage = new CustomNavigationPage(lastLoadPage);
                }
            
        }

        protected override void OnStart()
        {
            // Handle when your app starts
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
#endif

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
    }
}
