/*
 * A Xamarin.Forms view that shows a cart message with an icon and a colour scheme chosen by
 * notification type. Each bindable property has a static change callback that copies the new value
 * onto an element named in the XAML: Message, Icon or Container. Colours come from
 * application-level resources by key, with a built-in colour as fallback.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppShopingCart.Core.Extensions;

namespace AppShopingCart.Views.Cart
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartNotification : ContentView
    {
        /// <summary>
        /// Changes are pushed into the Message label by OnTextPropertyChanged, so the label follows
        /// this property rather than binding to it in XAML.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text),
            typeof(string),
            typeof(CartNotification),
            null,
            propertyChanged: OnTextPropertyChanged);

        public string Text
        {
            get => GetValue(TextProperty)?.ToString();
            set => SetValue(TextProperty, value);
        }

        public static readonly BindableProperty ImageUrlProperty = BindableProperty.Create(
            nameof(ImageUrl),
            typeof(string),
            typeof(CartNotification),
            null,
            propertyChanged: OnImageUrlPropertyChanged);

        public string ImageUrl
        {
            get => GetValue(ImageUrlProperty)?.ToString();
            set => SetValue(ImageUrlProperty, value);
        }

        /// <summary>
        /// The change callback runs only when the value actually changes, so a control left at
        /// Default never runs it and keeps the XAML-defined colours.
        /// </summary>
        public static readonly BindableProperty NotificationTypeProperty = BindableProperty.Create(
            nameof(NotificationType),
            typeof(CartNotificationType),
            typeof(CartNotification),
            CartNotificationType.Default,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: OnNotificationTypePropertyChanged);

        public CartNotificationType NotificationType
        {
            get => (CartNotificationType)GetValue(NotificationTypeProperty);
            set => SetValue(NotificationTypeProperty, value);
        }

        public CartNotification() => InitializeComponent();

        static void OnImageUrlPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is CartNotification control)
                control.Icon.Source = newValue?.ToString();
        }

        static void OnTextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is CartNotification control)
                control.Message.Text = newValue?.ToString();
        }

        /// <summary>
        /// Default sets only the background, so the text colour stays at whatever an earlier Error
        /// or other type set.
        /// </summary>
        static void OnNotificationTypePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is CartNotification control)
            {
                var type = (CartNotificationType)newValue;

                if (type == CartNotificationType.Default)
                {
                    control.Container.BackgroundColor = Color.DarkBlue;
                    return;
                }

                if (type == CartNotificationType.Error)
                {
                    control.Container.BackgroundColor = GetColor("Color08", Color.IndianRed);
                    control.Message.TextColor = GetColor("Color06", Color.White);
                    return;
                }

                // Any type other than Default or Error ends up here.
                control.Container.BackgroundColor = GetColor("Color13", Color.Yellow);
                control.Message.TextColor = GetColor("Color04", Color.DarkGray);
            }
        }

        /// <summary>
        /// The resource key is looked up in Application.Current.Resources, and defaultColor is
        /// returned when the key yields no colour.
        /// </summary>
        static Color GetColor(string colorKey, Color defaultColor) => Application.Current.Resources.GetValueOrDefault(colorKey, defaultColor);
    }
}
