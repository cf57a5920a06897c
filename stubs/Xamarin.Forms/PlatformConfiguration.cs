// Stand-in for Xamarin.Forms (not served here): platform-specific settings (On<Android>()...) are kept as attached values; no renderer reads them.
using Xamarin.Forms.PlatformConfiguration;

namespace Xamarin.Forms
{
    public interface IConfigPlatform
    {
    }

    public interface IPlatformElementConfiguration<out TPlatform, out TElement> where TPlatform : IConfigPlatform where TElement : Element
    {
        TElement Element { get; }
    }

    public interface IElementConfiguration<out TElement> where TElement : Element
    {
        IPlatformElementConfiguration<T, TElement> On<T>() where T : IConfigPlatform;
    }

    internal sealed class PlatformElementConfiguration<TPlatform, TElement> : IPlatformElementConfiguration<TPlatform, TElement>
        where TPlatform : IConfigPlatform where TElement : Element
    {
        public PlatformElementConfiguration(TElement element)
        {
            Element = element;
        }

        public TElement Element { get; }
    }
}

namespace Xamarin.Forms.PlatformConfiguration
{
    public sealed class Android : IConfigPlatform
    {
    }

    public sealed class iOS : IConfigPlatform
    {
    }

    public sealed class Windows : IConfigPlatform
    {
    }
}

namespace Xamarin.Forms.PlatformConfiguration.AndroidSpecific
{
    using FormsElement = Xamarin.Forms.TabbedPage;

    public enum ToolbarPlacement
    {
        Default, Top, Bottom
    }

    public static class TabbedPage
    {
        public static readonly BindableProperty ToolbarPlacementProperty = BindableProperty.CreateAttached("ToolbarPlacement", typeof(ToolbarPlacement), typeof(TabbedPage), ToolbarPlacement.Top);
        public static readonly BindableProperty IsSwipePagingEnabledProperty = BindableProperty.CreateAttached("IsSwipePagingEnabled", typeof(bool), typeof(TabbedPage), true);
        public static readonly BindableProperty IsSmoothScrollEnabledProperty = BindableProperty.CreateAttached("IsSmoothScrollEnabled", typeof(bool), typeof(TabbedPage), true);

        public static ToolbarPlacement GetToolbarPlacement(BindableObject element)
        {
            return (ToolbarPlacement)element.GetValue(ToolbarPlacementProperty);
        }

        public static void SetToolbarPlacement(BindableObject element, ToolbarPlacement value)
        {
            element.SetValue(ToolbarPlacementProperty, value);
        }

        public static IPlatformElementConfiguration<Android, FormsElement> SetToolbarPlacement(this IPlatformElementConfiguration<Android, FormsElement> config, ToolbarPlacement value)
        {
            SetToolbarPlacement(config.Element, value);
            return config;
        }

        public static bool GetIsSwipePagingEnabled(BindableObject element)
        {
            return (bool)element.GetValue(IsSwipePagingEnabledProperty);
        }

        public static void SetIsSwipePagingEnabled(BindableObject element, bool value)
        {
            element.SetValue(IsSwipePagingEnabledProperty, value);
        }

        public static IPlatformElementConfiguration<Android, FormsElement> SetIsSwipePagingEnabled(this IPlatformElementConfiguration<Android, FormsElement> config, bool value)
        {
            SetIsSwipePagingEnabled(config.Element, value);
            return config;
        }

        public static bool GetIsSmoothScrollEnabled(BindableObject element)
        {
            return (bool)element.GetValue(IsSmoothScrollEnabledProperty);
        }

        public static void SetIsSmoothScrollEnabled(BindableObject element, bool value)
        {
            element.SetValue(IsSmoothScrollEnabledProperty, value);
        }
    }
}

namespace Xamarin.Forms.PlatformConfiguration.iOSSpecific
{
    using FormsElement = Xamarin.Forms.Page;

    public enum UIModalPresentationStyle
    {
        FullScreen, FormSheet, Automatic, OverFullScreen, PageSheet
    }

    public static class Page
    {
        public static readonly BindableProperty ModalPresentationStyleProperty = BindableProperty.CreateAttached("ModalPresentationStyle", typeof(UIModalPresentationStyle), typeof(Page), UIModalPresentationStyle.FullScreen);
        public static readonly BindableProperty UseSafeAreaProperty = BindableProperty.CreateAttached("UseSafeArea", typeof(bool), typeof(Page), false);

        public static IPlatformElementConfiguration<iOS, FormsElement> SetModalPresentationStyle(this IPlatformElementConfiguration<iOS, FormsElement> config, UIModalPresentationStyle value)
        {
            config.Element.SetValue(ModalPresentationStyleProperty, value);
            return config;
        }

        public static bool GetUseSafeArea(BindableObject element)
        {
            return (bool)element.GetValue(UseSafeAreaProperty);
        }

        public static void SetUseSafeArea(BindableObject element, bool value)
        {
            element.SetValue(UseSafeAreaProperty, value);
        }

        public static IPlatformElementConfiguration<iOS, FormsElement> SetUseSafeArea(this IPlatformElementConfiguration<iOS, FormsElement> config, bool value)
        {
            SetUseSafeArea(config.Element, value);
            return config;
        }
    }

    public static class Application
    {
        public static readonly BindableProperty PanGestureRecognizerShouldRecognizeSimultaneouslyProperty = BindableProperty.CreateAttached("PanGestureRecognizerShouldRecognizeSimultaneously", typeof(bool), typeof(Application), false);
    }
}
