/*
 * Builds a data template for image cards. Each card shows a cached image bound to ImageUrl above a
 * bold, centered name bound to Name. Both sit in a 150-high, two-row grid inside a 160-wide frame.
 * Styles, colors and font size are looked up in the app's resources.
 */
using Acr.UserDialogs;
using FFImageLoading.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppShopingCart
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        /// <summary>
        /// Each call returns a new template. Its factory lambda runs once for every card created,
        /// so no card shares controls with another.
        /// </summary>
        private DataTemplate CreateHomeImageCardTemplate()
        {
            return new DataTemplate(() =>
            {
                var image = new CachedImage
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Style = (Style)Resources["HomeImageDialog"],
                    Aspect = Aspect.AspectFit
                };
                // The path is a string resolved against each item's binding context, so renaming
                // the item's property breaks this binding without a build error.
                image.SetBinding(CachedImage.SourceProperty, "ImageUrl");

                var nameLabel = new Label
                {
                    Margin = new Thickness(0, 5),
                    FontAttributes = FontAttributes.Bold,
                    TextColor = (Color)Resources["Color01"],
                    FontSize = (double)Resources["FontSizeRegular"],
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                nameLabel.SetBinding(Label.TextProperty, "Name");
                // The label goes in row 1, which is 50 high. The image sets no row, so it stays in
                // row 0, which is 100 high.
                Grid.SetRow(nameLabel, 1);

                var grid = new Grid
                {
                    HeightRequest = 150,
                    RowSpacing = 0,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    ColumnSpacing = 0,
                    Padding = new Thickness(0),
                    RowDefinitions =
                    {
                        new RowDefinition { Height = new GridLength(100) },
                        new RowDefinition { Height = new GridLength(50) }
                    }
                };
                grid.Children.Add(image);
                grid.Children.Add(nameLabel);

                return new Frame
                {
                    Padding = new Thickness(0),
                    Margin = new Thickness(4, 8),
                    BackgroundColor = Color.WhiteSmoke,
                    WidthRequest = 160,
                    HasShadow = Device.RuntimePlatform == Device.Android,
                    Content = grid
                };
            });
        }
    }
}
