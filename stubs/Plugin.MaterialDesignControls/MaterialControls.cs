// Stand-in for Plugin.MaterialDesignControls (not served here): the Material controls the app's XAML sets, built on
// the Forms views they look like (an entry is an Entry, a button a Button), so the screen shows and drives them as
// such; the Material looks (label, border, animations) are kept as plain bindable properties.
using Xamarin.Forms;

namespace Plugin.MaterialDesignControls.Material3
{
    public class MaterialEntry : Entry
    {
        public static readonly BindableProperty LabelTextProperty = Prop<string>(nameof(LabelText));
        public static readonly BindableProperty LabelTextColorProperty = Prop<Color>(nameof(LabelTextColor));
        public static readonly BindableProperty BorderColorProperty = Prop<Color>(nameof(BorderColor));
        public static readonly BindableProperty CornerRadiusProperty = Prop<double>(nameof(CornerRadius));
        public static readonly BindableProperty PaddingProperty = Prop<Thickness>(nameof(Padding));
        public static readonly BindableProperty AnimateErrorProperty = Prop<bool>(nameof(AnimateError));
        public static readonly BindableProperty AnimatePlaceholderProperty = Prop<bool>(nameof(AnimatePlaceholder));

        public string LabelText { get => (string)GetValue(LabelTextProperty); set => SetValue(LabelTextProperty, value); }
        public Color LabelTextColor { get => (Color)GetValue(LabelTextColorProperty); set => SetValue(LabelTextColorProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public double CornerRadius { get => (double)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        public bool AnimateError { get => (bool)GetValue(AnimateErrorProperty); set => SetValue(AnimateErrorProperty, value); }
        public bool AnimatePlaceholder { get => (bool)GetValue(AnimatePlaceholderProperty); set => SetValue(AnimatePlaceholderProperty, value); }

        /// <summary>
        /// Each property is created with its type's default value (null, the default Color, 0,
        /// false or an empty Thickness) and has no change callback, so setting LabelText,
        /// BorderColor or AnimateError changes nothing on the screen, whereas the plugin draws its
        /// label, border and animations from these values.
        /// </summary>
        static BindableProperty Prop<T>(string name) => BindableProperty.Create(name, typeof(T), typeof(MaterialEntry), default(T));
    }

    public class MaterialEditor : Editor
    {
        public static readonly BindableProperty LabelTextProperty = Prop<string>(nameof(LabelText));
        public static readonly BindableProperty LabelTextColorProperty = Prop<Color>(nameof(LabelTextColor));
        public static readonly BindableProperty BorderColorProperty = Prop<Color>(nameof(BorderColor));
        public static readonly BindableProperty PaddingProperty = Prop<Thickness>(nameof(Padding));
        public static readonly BindableProperty AnimateErrorProperty = Prop<bool>(nameof(AnimateError));
        public static readonly BindableProperty KeyboardFlagsProperty = Prop<KeyboardFlags>(nameof(KeyboardFlags));

        public string LabelText { get => (string)GetValue(LabelTextProperty); set => SetValue(LabelTextProperty, value); }
        public Color LabelTextColor { get => (Color)GetValue(LabelTextColorProperty); set => SetValue(LabelTextColorProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        public bool AnimateError { get => (bool)GetValue(AnimateErrorProperty); set => SetValue(AnimateErrorProperty, value); }
        public KeyboardFlags KeyboardFlags { get => (KeyboardFlags)GetValue(KeyboardFlagsProperty); set => SetValue(KeyboardFlagsProperty, value); }

        static BindableProperty Prop<T>(string name) => BindableProperty.Create(name, typeof(T), typeof(MaterialEditor), default(T));
    }

    public class MaterialButton : Button
    {
    }

    // A font named in a resource dictionary (family and weight); the screen has no fonts.
    public class MaterialFont
    {
        public string Family { get; set; }

        public string Weight { get; set; }
    }
}

namespace Plugin.MaterialDesignControls
{
    public class MaterialEntry : Entry
    {
        public static readonly BindableProperty IsKeyboardNumericProperty =
            BindableProperty.Create(nameof(IsKeyboardNumeric), typeof(bool), typeof(MaterialEntry), false,
                propertyChanged: (b, o, n) => ((Entry)b).Keyboard = (bool)n ? Keyboard.Numeric : Keyboard.Default);

        public static readonly BindableProperty MaximumCharactersProperty =
            BindableProperty.Create(nameof(MaximumCharacters), typeof(int), typeof(MaterialEntry), int.MaxValue,
                propertyChanged: (b, o, n) => ((Entry)b).MaxLength = (int)n);

        public static readonly BindableProperty TintColorProperty =
            BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(MaterialEntry), Color.Default);

        public bool IsKeyboardNumeric { get => (bool)GetValue(IsKeyboardNumericProperty); set => SetValue(IsKeyboardNumericProperty, value); }
        public int MaximumCharacters { get => (int)GetValue(MaximumCharactersProperty); set => SetValue(MaximumCharactersProperty, value); }
        public Color TintColor { get => (Color)GetValue(TintColorProperty); set => SetValue(TintColorProperty, value); }
    }

    public class MaterialButton : Button
    {
    }

    public class MaterialDivider : BoxView
    {
        public MaterialDivider()
        {
            HeightRequest = 1;
        }
    }
}

namespace AdvanceMenu
{
    // Only imported by the app's files (namespace must exist); no stand-in is closer to that menu library.
    internal static class Placeholder
    {
    }
}
