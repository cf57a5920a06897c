using Xamarin.Forms;

namespace AppShopingCart.Shop
{
    public partial class CartPage : ContentPage
    {
        private void __InitComponentRuntime()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::AppShopingCart.Shop.CartPage));
        }

        private sealed class GroupHeaderTemplate
        {
            internal object[] parentValues;

            internal CartPage root;

            internal object LoadDataTemplate()
            {
                var label = new Label
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    FontAttributes = FontAttributes.Bold
                };
                label.SetBinding(Label.TextProperty, "Key");

                var frame = new Frame
                {
                    HasShadow = false,
                    HeightRequest = 25,
                    Padding = new Thickness(0),
                    BackgroundColor = FindColor("Color02"),
                    CornerRadius = 12
                };

                label.TextColor = FindColor("Color06");
                frame.Content = label;

                var stack = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(25, 6)
                };
                stack.Children.Add(frame);

                return new ViewCell
                {
                    View = stack
                };
            }

            private Color FindColor(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element
                            && element.Resources != null
                            && element.Resources.TryGetValue(key, out var value))
                        {
                            return (Color)value;
                        }
                    }
                }

                return (Color)Application.Current.Resources[key];
            }
        }
    }
}
