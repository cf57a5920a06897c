/*
 * Builds, in code, the visual tree for one address row and wraps it in a ViewCell, so a list can
 * show each address item through data binding. Every styled value comes from the application's
 * Resources dictionary, and every data value comes from bindings on the cell's BindingContext.
 * That context must expose Tag, Bydefault, DescAddress, Location, EditCommand and DeleteCommand.
 * Each call returns a new, unshared tree, so the method can serve as a per-item factory.
 */
using AppShopingCart.Controls;
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace AppShopingCart
{
    public partial class App : Application
    {
        /// <summary>
        /// Resource lookups use direct casts, so a missing key, or a value of another type, throws
        /// while the cell is being built rather than when it is first shown.
        /// </summary>
        private object LoadAddressTemplate()
        {
            var tagLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = (double)Resources["FontSizeRegular"],
                TextColor = (Color)Resources["Color01"]
            };
            // The binding path resolves against the bound item. If that item has no Tag property,
            // Xamarin.Forms leaves the text unset instead of throwing.
            tagLabel.SetBinding(Label.TextProperty, "Tag");

            var defaultLabel = new Label
            {
                Text = "Predeterminado",
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                FontAttributes = FontAttributes.Bold,
                FontSize = (double)Resources["FontSizeRegular"],
                TextColor = Color.White
            };

            // A fixed 110 width with a 25 corner radius draws the badge as a pill around the white
            // label.
            var defaultBadge = new Frame
            {
                WidthRequest = 110,
                BackgroundColor = (Color)Resources["Color02"],
                Padding = new Thickness(1),
                CornerRadius = 25f,
                Content = defaultLabel
            };
            // The badge is shown only while the item's Bydefault value is true, so only the
            // default address carries it.
            defaultBadge.SetBinding(VisualElement.IsVisibleProperty, "Bydefault");

            // The 20 height request keeps the tag and the badge on one short horizontal row.
            var headerLayout = new StackLayout
            {
                IsVisible = true,
                Orientation = StackOrientation.Horizontal,
                Spacing = 10,
                HeightRequest = 20,
                BackgroundColor = Color.Transparent
            };
            headerLayout.Children.Add(tagLabel);
            headerLayout.Children.Add(defaultBadge);

            var descriptionLabel = new Label
            {
                Margin = new Thickness(0),
                FontSize = (double)Resources["FontSizeRegular"]
            };
            descriptionLabel.SetBinding(Label.TextProperty, "DescAddress");

            var locationLabel = new Label
            {
                Margin = new Thickness(0),
                FontSize = (double)Resources["FontSizeRegular"]
            };
            locationLabel.SetBinding(Label.TextProperty, "Location");

            var editImage = new CachedImage
            {
                WidthRequest = (double)Resources["AddToCartImageSize"],
                HeightRequest = (double)Resources["AddToCartImageSize"],
                Source = ImageSource.FromFile("button_edit.png")
            };

            var editButton = new ClickableContent
            {
                WidthRequest = 30,
                HeightRequest = 30,
                Margin = new Thickness(10),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            editButton.SetBinding(ClickableContent.CommandProperty, "EditCommand");
            // The "." path binds the parameter to the BindingContext itself. The command therefore
            // receives the whole address item, so one view-model command can act on whichever row
            // was tapped.
            editButton.SetBinding(ClickableContent.CommandParamsProperty, ".");
            editButton.Content = editImage;

            var deleteImage = new CachedImage
            {
                WidthRequest = (double)Resources["AddToCartImageSize"],
                HeightRequest = (double)Resources["AddToCartImageSize"],
                Source = ImageSource.FromFile("button_remove")
            };

            var deleteButton = new ClickableContent
            {
                WidthRequest = 30,
                HeightRequest = 30,
                Margin = new Thickness(10),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            deleteButton.SetBinding(ClickableContent.CommandProperty, "DeleteCommand");
            // This uses the same pattern as the edit button, so DeleteCommand is handed the whole
            // item of this row.
            deleteButton.SetBinding(ClickableContent.CommandParamsProperty, ".");
            deleteButton.Content = deleteImage;

            // EndAndExpand pushes the edit and delete buttons to the right edge of the card's
            // content.
            var actionsLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            actionsLayout.Children.Add(editButton);
            actionsLayout.Children.Add(deleteButton);

            var contentLayout = new StackLayout
            {
                BackgroundColor = Color.White,
                Padding = new Thickness(6)
            };
            Grid.SetColumn(contentLayout, 1);
            contentLayout.Children.Add(headerLayout);
            contentLayout.Children.Add(descriptionLabel);
            contentLayout.Children.Add(locationLabel);
            contentLayout.Children.Add(actionsLayout);

            // The shadow is enabled only when running on Android. On other platforms the light
            // gray border alone outlines the card.
            var card = new Frame
            {
                Margin = new Thickness(5),
                Padding = new Thickness(0),
                BorderColor = Color.LightGray,
                HasShadow = Device.RuntimePlatform == Device.Android,
                Content = contentLayout
            };

            // The cell's BindingContext flows down to every binding set above.
            return new ViewCell { View = card };
        }
    }
}
