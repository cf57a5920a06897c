// Stand-in for Xamarin.Forms (not served here): the object model the app runs on; no renderer.
// Controls with their bindable properties and events; Send*/Activate methods are what a tap or typing does on a phone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Xamarin.Forms
{
    [TypeConverter(typeof(ImageSourceConverter))]
    public abstract class ImageSource : Element
    {
        public virtual bool IsEmpty => false;

        public static ImageSource FromFile(string file)
        {
            return new FileImageSource { File = file };
        }

        public static ImageSource FromUri(Uri uri)
        {
            return new UriImageSource { Uri = uri };
        }

        public static ImageSource FromStream(Func<Stream> stream)
        {
            return new StreamImageSource { Stream = t => Task.FromResult(stream()) };
        }

        public static ImageSource FromResource(string resource, Assembly sourceAssembly = null)
        {
            // The assembly here is looked up only when Stream runs, so GetCallingAssembly gives
            // whatever assembly invokes the delegate; Forms instead takes the calling assembly
            // when FromResource itself is called.
            return new StreamImageSource { Name = resource, Stream = t => Task.FromResult((sourceAssembly ?? Assembly.GetCallingAssembly()).GetManifestResourceStream(resource)) };
        }

        public static ImageSource FromResource(string resource, Type resolvingType)
        {
            return FromResource(resource, resolvingType.Assembly);
        }

        public static implicit operator ImageSource(string source)
        {
            if (source == null)
            {
                return null;
            }
            return Uri.TryCreate(source, UriKind.Absolute, out var uri) && uri.Scheme.StartsWith("http") ? FromUri(uri) : FromFile(source);
        }

        public static implicit operator ImageSource(Uri uri)
        {
            return uri == null ? null : FromUri(uri);
        }
    }

    [TypeConverter(typeof(FileImageSourceConverter))]
    public sealed class FileImageSource : ImageSource
    {
        public static readonly BindableProperty FileProperty = BindableProperty.Create(nameof(File), typeof(string), typeof(FileImageSource));

        public string File
        {
            get { return (string)GetValue(FileProperty); }
            set { SetValue(FileProperty, value); }
        }

        public override bool IsEmpty => string.IsNullOrEmpty(File);

        public static implicit operator FileImageSource(string file)
        {
            return (FileImageSource)FromFile(file);
        }

        public static implicit operator string(FileImageSource file)
        {
            return file?.File;
        }

        public override string ToString()
        {
            return File;
        }
    }

    public sealed class FileImageSourceConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            return (FileImageSource)ImageSource.FromFile(value);
        }
    }

    public sealed class UriImageSource : ImageSource
    {
        public static readonly BindableProperty UriProperty = BindableProperty.Create(nameof(Uri), typeof(Uri), typeof(UriImageSource));

        public Uri Uri
        {
            get { return (Uri)GetValue(UriProperty); }
            set { SetValue(UriProperty, value); }
        }

        /// <summary>
        /// CachingEnabled and CacheValidity are plain properties in this stub, so they cannot be
        /// bound or styled; in Forms both are bindable properties.
        /// </summary>
        public bool CachingEnabled { get; set; } = true;
        public TimeSpan CacheValidity { get; set; } = TimeSpan.FromDays(1);
        public override bool IsEmpty => Uri == null;

        public override string ToString()
        {
            return Uri?.ToString();
        }
    }

    public class StreamImageSource : ImageSource
    {
        internal string Name;

        public Func<System.Threading.CancellationToken, Task<Stream>> Stream { get; set; }

        public override string ToString()
        {
            return Name ?? "stream";
        }
    }

    public class FontImageSource : ImageSource
    {
        public static readonly BindableProperty GlyphProperty = BindableProperty.Create(nameof(Glyph), typeof(string), typeof(FontImageSource));
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(FontImageSource), Color.Default);
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(FontImageSource));
        public static readonly BindableProperty SizeProperty = BindableProperty.Create(nameof(Size), typeof(double), typeof(FontImageSource), 30d);

        public string Glyph
        {
            get { return (string)GetValue(GlyphProperty); }
            set { SetValue(GlyphProperty, value); }
        }

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        public string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        [TypeConverter(typeof(FontSizeConverter))]
        public double Size
        {
            get { return (double)GetValue(SizeProperty); }
            set { SetValue(SizeProperty, value); }
        }

        public override string ToString()
        {
            return Glyph;
        }
    }

    public sealed class ImageSourceConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            return (ImageSource)value;
        }
    }

    // Text properties shared by the text controls.
    internal static class TextProps
    {
        // A property value that is itself bindable (an image source) shares its owner's BindingContext.
        public static void InheritContext(BindableObject owner, object value)
        {
            if (value is BindableObject child)
            {
                BindableObject.SetInheritedBindingContext(child, owner.BindingContext);
            }
        }

        public static BindableProperty FontSize(Type owner)
        {
            return BindableProperty.Create("FontSize", typeof(double), owner, -1d, defaultValueCreator: b => Device.GetNamedSize(NamedSize.Default, b.GetType()));
        }

        public static BindableProperty Of<T>(string name, Type owner, T defaultValue = default(T), BindingMode mode = BindingMode.OneWay)
        {
            return BindableProperty.Create(name, typeof(T), owner, defaultValue, mode);
        }
    }

    [ContentProperty("Text")]
    public class Label : View
    {
        public static readonly BindableProperty TextProperty = TextProps.Of<string>(nameof(Text), typeof(Label));
        public static readonly BindableProperty FormattedTextProperty = BindableProperty.Create(nameof(FormattedText), typeof(FormattedString), typeof(Label),
            propertyChanged: (b, o, n) => ((Element)b).ReplaceLogicalChild((Element)o, (Element)n));
        public static readonly BindableProperty TextColorProperty = TextProps.Of(nameof(TextColor), typeof(Label), Color.Default);
        public static readonly BindableProperty FontSizeProperty = TextProps.FontSize(typeof(Label));
        public static readonly BindableProperty FontAttributesProperty = TextProps.Of(nameof(FontAttributes), typeof(Label), FontAttributes.None);
        public static readonly BindableProperty FontFamilyProperty = TextProps.Of<string>(nameof(FontFamily), typeof(Label));
        public static readonly BindableProperty HorizontalTextAlignmentProperty = TextProps.Of(nameof(HorizontalTextAlignment), typeof(Label), TextAlignment.Start);
        public static readonly BindableProperty VerticalTextAlignmentProperty = TextProps.Of(nameof(VerticalTextAlignment), typeof(Label), TextAlignment.Start);
        public static readonly BindableProperty LineBreakModeProperty = TextProps.Of(nameof(LineBreakMode), typeof(Label), LineBreakMode.WordWrap);
        public static readonly BindableProperty MaxLinesProperty = TextProps.Of(nameof(MaxLines), typeof(Label), -1);
        public static readonly BindableProperty TextDecorationsProperty = TextProps.Of(nameof(TextDecorations), typeof(Label), TextDecorations.None);
        public static readonly BindableProperty TextTypeProperty = TextProps.Of(nameof(TextType), typeof(Label), TextType.Text);
        public static readonly BindableProperty TextTransformProperty = TextProps.Of(nameof(TextTransform), typeof(Label), TextTransform.Default);
        public static readonly BindableProperty PaddingProperty = TextProps.Of(nameof(Padding), typeof(Label), default(Thickness));
        public static readonly BindableProperty LineHeightProperty = TextProps.Of(nameof(LineHeight), typeof(Label), -1d);
        public static readonly BindableProperty CharacterSpacingProperty = TextProps.Of(nameof(CharacterSpacing), typeof(Label), 0d);

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public FormattedString FormattedText
        {
            get { return (FormattedString)GetValue(FormattedTextProperty); }
            set { SetValue(FormattedTextProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public FontAttributes FontAttributes
        {
            get { return (FontAttributes)GetValue(FontAttributesProperty); }
            set { SetValue(FontAttributesProperty, value); }
        }

        public string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        public TextAlignment HorizontalTextAlignment
        {
            get { return (TextAlignment)GetValue(HorizontalTextAlignmentProperty); }
            set { SetValue(HorizontalTextAlignmentProperty, value); }
        }

        public TextAlignment VerticalTextAlignment
        {
            get { return (TextAlignment)GetValue(VerticalTextAlignmentProperty); }
            set { SetValue(VerticalTextAlignmentProperty, value); }
        }

        public LineBreakMode LineBreakMode
        {
            get { return (LineBreakMode)GetValue(LineBreakModeProperty); }
            set { SetValue(LineBreakModeProperty, value); }
        }

        public int MaxLines
        {
            get { return (int)GetValue(MaxLinesProperty); }
            set { SetValue(MaxLinesProperty, value); }
        }

        public TextDecorations TextDecorations
        {
            get { return (TextDecorations)GetValue(TextDecorationsProperty); }
            set { SetValue(TextDecorationsProperty, value); }
        }

        public TextType TextType
        {
            get { return (TextType)GetValue(TextTypeProperty); }
            set { SetValue(TextTypeProperty, value); }
        }

        public TextTransform TextTransform
        {
            get { return (TextTransform)GetValue(TextTransformProperty); }
            set { SetValue(TextTransformProperty, value); }
        }

        public Thickness Padding
        {
            get { return (Thickness)GetValue(PaddingProperty); }
            set { SetValue(PaddingProperty, value); }
        }

        public double LineHeight
        {
            get { return (double)GetValue(LineHeightProperty); }
            set { SetValue(LineHeightProperty, value); }
        }

        public double CharacterSpacing
        {
            get { return (double)GetValue(CharacterSpacingProperty); }
            set { SetValue(CharacterSpacingProperty, value); }
        }
    }

    [ContentProperty("Spans")]
    public class FormattedString : Element
    {
        readonly ElementCollection<Span> _spans;

        public FormattedString()
        {
            _spans = new ElementCollection<Span>(this);
        }

        public IList<Span> Spans => _spans;

        public override string ToString()
        {
            return string.Concat(_spans.Select(s => s.Text));
        }

        public static implicit operator FormattedString(string text)
        {
            var result = new FormattedString();
            result.Spans.Add(new Span { Text = text });
            return result;
        }

        public static explicit operator string(FormattedString formatted)
        {
            return formatted?.ToString();
        }
    }

    public class GestureElement : Element
    {
        ObservableCollection<IGestureRecognizer> _gestures;

        public IList<IGestureRecognizer> GestureRecognizers
        {
            get
            {
                if (_gestures == null)
                {
                    _gestures = new ObservableCollection<IGestureRecognizer>();
                    _gestures.CollectionChanged += (s, e) => View.SyncChildren(this, e);
                }
                return _gestures;
            }
        }
    }

    [ContentProperty("Text")]
    public class Span : GestureElement
    {
        public static readonly BindableProperty TextProperty = TextProps.Of<string>(nameof(Text), typeof(Span), "");
        public static readonly BindableProperty TextColorProperty = TextProps.Of(nameof(TextColor), typeof(Span), Color.Default);
        public static readonly BindableProperty BackgroundColorProperty = TextProps.Of(nameof(BackgroundColor), typeof(Span), Color.Default);
        public static readonly BindableProperty FontSizeProperty = TextProps.FontSize(typeof(Span));
        public static readonly BindableProperty FontAttributesProperty = TextProps.Of(nameof(FontAttributes), typeof(Span), FontAttributes.None);
        public static readonly BindableProperty FontFamilyProperty = TextProps.Of<string>(nameof(FontFamily), typeof(Span));
        public static readonly BindableProperty TextDecorationsProperty = TextProps.Of(nameof(TextDecorations), typeof(Span), TextDecorations.None);
        public static readonly BindableProperty StyleProperty = BindableProperty.Create(nameof(Style), typeof(Style), typeof(Span),
            propertyChanged: (b, o, n) =>
            {
                ((Style)o)?.UnApply(b);
                ((Style)n)?.Apply(b);
            });

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        public Color BackgroundColor
        {
            get { return (Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }

        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public FontAttributes FontAttributes
        {
            get { return (FontAttributes)GetValue(FontAttributesProperty); }
            set { SetValue(FontAttributesProperty, value); }
        }

        public string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        public TextDecorations TextDecorations
        {
            get { return (TextDecorations)GetValue(TextDecorationsProperty); }
            set { SetValue(TextDecorationsProperty, value); }
        }

        public Style Style
        {
            get { return (Style)GetValue(StyleProperty); }
            set { SetValue(StyleProperty, value); }
        }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string oldTextValue, string newTextValue)
        {
            OldTextValue = oldTextValue;
            NewTextValue = newTextValue;
        }

        public string OldTextValue { get; }
        public string NewTextValue { get; }
    }

    public class InputView : View
    {
        /// <summary>
        /// Setting Text longer than MaxLength cuts it here, for example MaxLength 3 turns "abcdef"
        /// into "abc". In Forms, MaxLength limits only what is typed on the device, and Text set in
        /// code keeps the full string.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(InputView), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((InputView)b).TextChanged?.Invoke(b, new TextChangedEventArgs((string)o, (string)n)),
            coerceValue: (b, v) => v is string s && s.Length > ((InputView)b).MaxLength ? s.Substring(0, ((InputView)b).MaxLength) : v);
        public static readonly BindableProperty KeyboardProperty = TextProps.Of(nameof(Keyboard), typeof(InputView), Keyboard.Default);
        public static readonly BindableProperty PlaceholderProperty = TextProps.Of<string>(nameof(Placeholder), typeof(InputView));
        public static readonly BindableProperty PlaceholderColorProperty = TextProps.Of(nameof(PlaceholderColor), typeof(InputView), Color.Default);
        public static readonly BindableProperty TextColorProperty = TextProps.Of(nameof(TextColor), typeof(InputView), Color.Default);
        public static readonly BindableProperty MaxLengthProperty = TextProps.Of(nameof(MaxLength), typeof(InputView), int.MaxValue);
        public static readonly BindableProperty IsSpellCheckEnabledProperty = TextProps.Of(nameof(IsSpellCheckEnabled), typeof(InputView), true);
        public static readonly BindableProperty IsReadOnlyProperty = TextProps.Of(nameof(IsReadOnly), typeof(InputView), false);
        public static readonly BindableProperty FontSizeProperty = TextProps.FontSize(typeof(InputView));
        public static readonly BindableProperty FontAttributesProperty = TextProps.Of(nameof(FontAttributes), typeof(InputView), FontAttributes.None);
        public static readonly BindableProperty FontFamilyProperty = TextProps.Of<string>(nameof(FontFamily), typeof(InputView));
        public static readonly BindableProperty CharacterSpacingProperty = TextProps.Of(nameof(CharacterSpacing), typeof(InputView), 0d);
        public static readonly BindableProperty TextTransformProperty = TextProps.Of(nameof(TextTransform), typeof(InputView), TextTransform.Default);

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public Keyboard Keyboard
        {
            get { return (Keyboard)GetValue(KeyboardProperty); }
            set { SetValue(KeyboardProperty, value); }
        }

        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }

        public Color PlaceholderColor
        {
            get { return (Color)GetValue(PlaceholderColorProperty); }
            set { SetValue(PlaceholderColorProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        public bool IsSpellCheckEnabled
        {
            get { return (bool)GetValue(IsSpellCheckEnabledProperty); }
            set { SetValue(IsSpellCheckEnabledProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public FontAttributes FontAttributes
        {
            get { return (FontAttributes)GetValue(FontAttributesProperty); }
            set { SetValue(FontAttributesProperty, value); }
        }

        public string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        public double CharacterSpacing
        {
            get { return (double)GetValue(CharacterSpacingProperty); }
            set { SetValue(CharacterSpacingProperty, value); }
        }

        public TextTransform TextTransform
        {
            get { return (TextTransform)GetValue(TextTransformProperty); }
            set { SetValue(TextTransformProperty, value); }
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;
    }

    public class Entry : InputView
    {
        public static readonly BindableProperty IsPasswordProperty = TextProps.Of(nameof(IsPassword), typeof(Entry), false);
        public static readonly BindableProperty ReturnTypeProperty = TextProps.Of(nameof(ReturnType), typeof(Entry), ReturnType.Default);
        public static readonly BindableProperty ReturnCommandProperty = TextProps.Of<ICommand>(nameof(ReturnCommand), typeof(Entry));
        public static readonly BindableProperty ReturnCommandParameterProperty = TextProps.Of<object>(nameof(ReturnCommandParameter), typeof(Entry));
        public static readonly BindableProperty HorizontalTextAlignmentProperty = TextProps.Of(nameof(HorizontalTextAlignment), typeof(Entry), TextAlignment.Start);
        public static readonly BindableProperty VerticalTextAlignmentProperty = TextProps.Of(nameof(VerticalTextAlignment), typeof(Entry), TextAlignment.Center);
        public static readonly BindableProperty IsTextPredictionEnabledProperty = TextProps.Of(nameof(IsTextPredictionEnabled), typeof(Entry), true);
        public static readonly BindableProperty ClearButtonVisibilityProperty = TextProps.Of(nameof(ClearButtonVisibility), typeof(Entry), ClearButtonVisibility.Never);
        public static readonly BindableProperty CursorPositionProperty = TextProps.Of(nameof(CursorPosition), typeof(Entry), 0);

        public bool IsPassword
        {
            get { return (bool)GetValue(IsPasswordProperty); }
            set { SetValue(IsPasswordProperty, value); }
        }

        public ReturnType ReturnType
        {
            get { return (ReturnType)GetValue(ReturnTypeProperty); }
            set { SetValue(ReturnTypeProperty, value); }
        }

        public ICommand ReturnCommand
        {
            get { return (ICommand)GetValue(ReturnCommandProperty); }
            set { SetValue(ReturnCommandProperty, value); }
        }

        public object ReturnCommandParameter
        {
            get { return GetValue(ReturnCommandParameterProperty); }
            set { SetValue(ReturnCommandParameterProperty, value); }
        }

        public TextAlignment HorizontalTextAlignment
        {
            get { return (TextAlignment)GetValue(HorizontalTextAlignmentProperty); }
            set { SetValue(HorizontalTextAlignmentProperty, value); }
        }

        public TextAlignment VerticalTextAlignment
        {
            get { return (TextAlignment)GetValue(VerticalTextAlignmentProperty); }
            set { SetValue(VerticalTextAlignmentProperty, value); }
        }

        public bool IsTextPredictionEnabled
        {
            get { return (bool)GetValue(IsTextPredictionEnabledProperty); }
            set { SetValue(IsTextPredictionEnabledProperty, value); }
        }

        public ClearButtonVisibility ClearButtonVisibility
        {
            get { return (ClearButtonVisibility)GetValue(ClearButtonVisibilityProperty); }
            set { SetValue(ClearButtonVisibilityProperty, value); }
        }

        public int CursorPosition
        {
            get { return (int)GetValue(CursorPositionProperty); }
            set { SetValue(CursorPositionProperty, value); }
        }

        public event EventHandler Completed;

        // The return key: Completed, then ReturnCommand.
        public void SendCompleted()
        {
            if (!IsEnabled)
            {
                return;
            }
            Completed?.Invoke(this, EventArgs.Empty);
            if (ReturnCommand?.CanExecute(ReturnCommandParameter) == true)
            {
                ReturnCommand.Execute(ReturnCommandParameter);
            }
        }
    }

    public class Editor : InputView
    {
        public static readonly BindableProperty AutoSizeProperty = TextProps.Of(nameof(AutoSize), typeof(Editor), EditorAutoSizeOption.Disabled);
        public static readonly BindableProperty IsTextPredictionEnabledProperty = TextProps.Of(nameof(IsTextPredictionEnabled), typeof(Editor), true);

        public EditorAutoSizeOption AutoSize
        {
            get { return (EditorAutoSizeOption)GetValue(AutoSizeProperty); }
            set { SetValue(AutoSizeProperty, value); }
        }

        public bool IsTextPredictionEnabled
        {
            get { return (bool)GetValue(IsTextPredictionEnabledProperty); }
            set { SetValue(IsTextPredictionEnabledProperty, value); }
        }

        public event EventHandler Completed;

        public void SendCompleted()
        {
            Completed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class SearchBar : InputView
    {
        public static readonly BindableProperty SearchCommandProperty = TextProps.Of<ICommand>(nameof(SearchCommand), typeof(SearchBar));
        public static readonly BindableProperty SearchCommandParameterProperty = TextProps.Of<object>(nameof(SearchCommandParameter), typeof(SearchBar));
        public static readonly BindableProperty CancelButtonColorProperty = TextProps.Of(nameof(CancelButtonColor), typeof(SearchBar), Color.Default);
        public static readonly BindableProperty HorizontalTextAlignmentProperty = TextProps.Of(nameof(HorizontalTextAlignment), typeof(SearchBar), TextAlignment.Start);

        public ICommand SearchCommand
        {
            get { return (ICommand)GetValue(SearchCommandProperty); }
            set { SetValue(SearchCommandProperty, value); }
        }

        public object SearchCommandParameter
        {
            get { return GetValue(SearchCommandParameterProperty); }
            set { SetValue(SearchCommandParameterProperty, value); }
        }

        public Color CancelButtonColor
        {
            get { return (Color)GetValue(CancelButtonColorProperty); }
            set { SetValue(CancelButtonColorProperty, value); }
        }

        public TextAlignment HorizontalTextAlignment
        {
            get { return (TextAlignment)GetValue(HorizontalTextAlignmentProperty); }
            set { SetValue(HorizontalTextAlignmentProperty, value); }
        }

        public event EventHandler SearchButtonPressed;

        // The search key: SearchCommand with SearchCommandParameter, then SearchButtonPressed.
        public void OnSearchButtonPressed()
        {
            var parameter = SearchCommandParameter;
            if (SearchCommand?.CanExecute(parameter) == true)
            {
                SearchCommand.Execute(parameter);
            }
            // SearchButtonPressed is raised here even when SearchCommand cannot run. Forms returns
            // early in that case and raises neither the command nor the event.
            SearchButtonPressed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class Button : View
    {
        public static readonly BindableProperty TextProperty = TextProps.Of<string>(nameof(Text), typeof(Button));
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(Button),
            propertyChanged: (b, o, n) => ((Button)b).OnCommandChanged((ICommand)o, (ICommand)n));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(Button),
            propertyChanged: (b, o, n) => ((Button)b).OnCanExecuteChanged(b, EventArgs.Empty));
        public static readonly BindableProperty TextColorProperty = TextProps.Of(nameof(TextColor), typeof(Button), Color.Default);
        public static readonly BindableProperty FontSizeProperty = TextProps.FontSize(typeof(Button));
        public static readonly BindableProperty FontAttributesProperty = TextProps.Of(nameof(FontAttributes), typeof(Button), FontAttributes.None);
        public static readonly BindableProperty FontFamilyProperty = TextProps.Of<string>(nameof(FontFamily), typeof(Button));
        public static readonly BindableProperty BorderColorProperty = TextProps.Of(nameof(BorderColor), typeof(Button), Color.Default);
        public static readonly BindableProperty BorderWidthProperty = TextProps.Of(nameof(BorderWidth), typeof(Button), -1d);
        public static readonly BindableProperty CornerRadiusProperty = TextProps.Of(nameof(CornerRadius), typeof(Button), -1);
        public static readonly BindableProperty PaddingProperty = TextProps.Of(nameof(Padding), typeof(Button), default(Thickness));
        public static readonly BindableProperty ImageSourceProperty = TextProps.Of<ImageSource>(nameof(ImageSource), typeof(Button));
        public static readonly BindableProperty TextTransformProperty = TextProps.Of(nameof(TextTransform), typeof(Button), TextTransform.Default);
        public static readonly BindableProperty CharacterSpacingProperty = TextProps.Of(nameof(CharacterSpacing), typeof(Button), 0d);

        bool _canExecute = true;

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public FontAttributes FontAttributes
        {
            get { return (FontAttributes)GetValue(FontAttributesProperty); }
            set { SetValue(FontAttributesProperty, value); }
        }

        public string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }

        public double BorderWidth
        {
            get { return (double)GetValue(BorderWidthProperty); }
            set { SetValue(BorderWidthProperty, value); }
        }

        public int CornerRadius
        {
            get { return (int)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        public Thickness Padding
        {
            get { return (Thickness)GetValue(PaddingProperty); }
            set { SetValue(PaddingProperty, value); }
        }

        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        public TextTransform TextTransform
        {
            get { return (TextTransform)GetValue(TextTransformProperty); }
            set { SetValue(TextTransformProperty, value); }
        }

        public double CharacterSpacing
        {
            get { return (double)GetValue(CharacterSpacingProperty); }
            set { SetValue(CharacterSpacingProperty, value); }
        }

        protected override bool IsEnabledCore => _canExecute;

        public event EventHandler Clicked;
        public event EventHandler Pressed;
        public event EventHandler Released;

        void OnCommandChanged(ICommand oldCommand, ICommand newCommand)
        {
            if (oldCommand != null)
            {
                oldCommand.CanExecuteChanged -= OnCanExecuteChanged;
            }
            if (newCommand != null)
            {
                newCommand.CanExecuteChanged += OnCanExecuteChanged;
            }
            OnCanExecuteChanged(this, EventArgs.Empty);
        }

        void OnCanExecuteChanged(object sender, EventArgs e)
        {
            var can = Command?.CanExecute(CommandParameter) ?? true;
            if (can != _canExecute)
            {
                _canExecute = can;
                RefreshIsEnabledProperty();
            }
        }

        // A tap: Command (when it can run), then Clicked; nothing when the button is disabled.
        public void SendClicked()
        {
            if (!IsEnabled)
            {
                return;
            }
            // In this stub a tap also raises Pressed and Released. In Forms, SendClicked raises
            // only the command and Clicked, and Pressed and Released come from separate
            // SendPressed and SendReleased calls.
            Pressed?.Invoke(this, EventArgs.Empty);
            Released?.Invoke(this, EventArgs.Empty);
            if (Command?.CanExecute(CommandParameter) == true)
            {
                Command.Execute(CommandParameter);
            }
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }

    public class Image : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(Image),
            propertyChanged: (b, o, n) => TextProps.InheritContext(b, n));
        public static readonly BindableProperty AspectProperty = TextProps.Of(nameof(Aspect), typeof(Image), Aspect.AspectFit);
        public static readonly BindableProperty IsOpaqueProperty = TextProps.Of(nameof(IsOpaque), typeof(Image), false);
        public static readonly BindableProperty IsAnimationPlayingProperty = TextProps.Of(nameof(IsAnimationPlaying), typeof(Image), false);

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public Aspect Aspect
        {
            get { return (Aspect)GetValue(AspectProperty); }
            set { SetValue(AspectProperty, value); }
        }

        public bool IsOpaque
        {
            get { return (bool)GetValue(IsOpaqueProperty); }
            set { SetValue(IsOpaqueProperty, value); }
        }

        public bool IsAnimationPlaying
        {
            get { return (bool)GetValue(IsAnimationPlayingProperty); }
            set { SetValue(IsAnimationPlayingProperty, value); }
        }

        /// <summary>
        /// This is always false in this stub. In Forms, IsLoading is a bindable property that the
        /// platform sets while the source loads.
        /// </summary>
        public bool IsLoading => false;

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (Source != null)
            {
                SetInheritedBindingContext(Source, BindingContext);
            }
        }
    }

    public class ImageButton : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(ImageButton),
            propertyChanged: (b, o, n) => TextProps.InheritContext(b, n));
        /// <summary>
        /// Command is a plain property here, so its CanExecute does not disable the ImageButton.
        /// Forms ties the ImageButton's IsEnabled to CanExecute, as this stub does for Button.
        /// </summary>
        public static readonly BindableProperty CommandProperty = TextProps.Of<ICommand>(nameof(Command), typeof(ImageButton));
        public static readonly BindableProperty CommandParameterProperty = TextProps.Of<object>(nameof(CommandParameter), typeof(ImageButton));
        public static readonly BindableProperty AspectProperty = TextProps.Of(nameof(Aspect), typeof(ImageButton), Aspect.AspectFit);
        public static readonly BindableProperty CornerRadiusProperty = TextProps.Of(nameof(CornerRadius), typeof(ImageButton), 0);
        public static readonly BindableProperty BorderColorProperty = TextProps.Of(nameof(BorderColor), typeof(ImageButton), Color.Default);
        public static readonly BindableProperty BorderWidthProperty = TextProps.Of(nameof(BorderWidth), typeof(ImageButton), -1d);
        public static readonly BindableProperty PaddingProperty = TextProps.Of(nameof(Padding), typeof(ImageButton), default(Thickness));

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public Aspect Aspect
        {
            get { return (Aspect)GetValue(AspectProperty); }
            set { SetValue(AspectProperty, value); }
        }

        public int CornerRadius
        {
            get { return (int)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }

        public double BorderWidth
        {
            get { return (double)GetValue(BorderWidthProperty); }
            set { SetValue(BorderWidthProperty, value); }
        }

        public Thickness Padding
        {
            get { return (Thickness)GetValue(PaddingProperty); }
            set { SetValue(PaddingProperty, value); }
        }

        public event EventHandler Clicked;
        public event EventHandler Pressed;
        public event EventHandler Released;

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (Source != null)
            {
                SetInheritedBindingContext(Source, BindingContext);
            }
        }

        /// <summary>
        /// A disabled ImageButton ignores the tap. Because Command does not feed IsEnabled here, a
        /// command that cannot run is still checked at tap time and skipped, while Pressed,
        /// Released and Clicked still fire.
        /// </summary>
        public void SendClicked()
        {
            if (!IsEnabled)
            {
                return;
            }
            Pressed?.Invoke(this, EventArgs.Empty);
            Released?.Invoke(this, EventArgs.Empty);
            if (Command?.CanExecute(CommandParameter) == true)
            {
                Command.Execute(CommandParameter);
            }
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ToggledEventArgs : EventArgs
    {
        public ToggledEventArgs(bool value)
        {
            Value = value;
        }

        public bool Value { get; }
    }

    public class Switch : View
    {
        public static readonly BindableProperty IsToggledProperty = BindableProperty.Create(nameof(IsToggled), typeof(bool), typeof(Switch), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((Switch)b).Toggled?.Invoke(b, new ToggledEventArgs((bool)n)));
        public static readonly BindableProperty OnColorProperty = TextProps.Of(nameof(OnColor), typeof(Switch), Color.Default);
        public static readonly BindableProperty ThumbColorProperty = TextProps.Of(nameof(ThumbColor), typeof(Switch), Color.Default);

        public bool IsToggled
        {
            get { return (bool)GetValue(IsToggledProperty); }
            set { SetValue(IsToggledProperty, value); }
        }

        public Color OnColor
        {
            get { return (Color)GetValue(OnColorProperty); }
            set { SetValue(OnColorProperty, value); }
        }

        public Color ThumbColor
        {
            get { return (Color)GetValue(ThumbColorProperty); }
            set { SetValue(ThumbColorProperty, value); }
        }

        public event EventHandler<ToggledEventArgs> Toggled;
    }

    public class CheckedChangedEventArgs : EventArgs
    {
        public CheckedChangedEventArgs(bool value)
        {
            Value = value;
        }

        public bool Value { get; }
    }

    public class CheckBox : View
    {
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(CheckBox), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((CheckBox)b).CheckedChanged?.Invoke(b, new CheckedChangedEventArgs((bool)n)));
        public static readonly BindableProperty ColorProperty = TextProps.Of(nameof(Color), typeof(CheckBox), Color.Default);

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        public event EventHandler<CheckedChangedEventArgs> CheckedChanged;
    }

    // Items holds the display text of each entry (ItemDisplayBinding on ItemsSource items); SelectedIndex and SelectedItem follow each other.
    public class Picker : View
    {
        public static readonly BindableProperty TitleProperty = TextProps.Of<string>(nameof(Title), typeof(Picker));
        public static readonly BindableProperty TitleColorProperty = TextProps.Of(nameof(TitleColor), typeof(Picker), Color.Default);
        public static readonly BindableProperty TextColorProperty = TextProps.Of(nameof(TextColor), typeof(Picker), Color.Default);
        public static readonly BindableProperty FontSizeProperty = TextProps.FontSize(typeof(Picker));
        public static readonly BindableProperty FontAttributesProperty = TextProps.Of(nameof(FontAttributes), typeof(Picker), FontAttributes.None);
        public static readonly BindableProperty FontFamilyProperty = TextProps.Of<string>(nameof(FontFamily), typeof(Picker));
        public static readonly BindableProperty HorizontalTextAlignmentProperty = TextProps.Of(nameof(HorizontalTextAlignment), typeof(Picker), TextAlignment.Start);
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(Picker),
            propertyChanged: (b, o, n) => ((Picker)b).OnItemsSourceChanged((IList)o, (IList)n));
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(Picker), -1, BindingMode.TwoWay,
            coerceValue: (b, v) => Math.Min(Math.Max(-1, (int)v), ((Picker)b).Items.Count - 1),
            propertyChanged: (b, o, n) => ((Picker)b).OnSelectedIndexChanged());
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(Picker), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((Picker)b).OnSelectedItemChanged(n));

        readonly ObservableCollection<string> _items = new ObservableCollection<string>();
        BindingBase _itemDisplayBinding;
        bool _syncing;

        public Picker()
        {
            _items.CollectionChanged += (s, e) =>
            {
                if (!_syncing && ItemsSource == null)
                {
                    SyncSelection();
                }
            };
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public Color TitleColor
        {
            get { return (Color)GetValue(TitleColorProperty); }
            set { SetValue(TitleColorProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public FontAttributes FontAttributes
        {
            get { return (FontAttributes)GetValue(FontAttributesProperty); }
            set { SetValue(FontAttributesProperty, value); }
        }

        public string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        public TextAlignment HorizontalTextAlignment
        {
            get { return (TextAlignment)GetValue(HorizontalTextAlignmentProperty); }
            set { SetValue(HorizontalTextAlignmentProperty, value); }
        }

        public IList<string> Items => _items;

        public IList ItemsSource
        {
            get { return (IList)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public BindingBase ItemDisplayBinding
        {
            get { return _itemDisplayBinding; }
            set
            {
                _itemDisplayBinding = value;
                RebuildItems();
            }
        }

        public event EventHandler SelectedIndexChanged;

        // The text the picker shows for an item.
        public string GetDisplayText(object item)
        {
            var value = _itemDisplayBinding != null ? _itemDisplayBinding.Evaluate(item) : item;
            return value?.ToString() ?? "";
        }

        void OnItemsSourceChanged(IList oldValue, IList newValue)
        {
            if (oldValue is INotifyCollectionChanged oldNcc)
            {
                oldNcc.CollectionChanged -= OnItemsSourceCollectionChanged;
            }
            if (newValue is INotifyCollectionChanged newNcc)
            {
                newNcc.CollectionChanged += OnItemsSourceCollectionChanged;
            }
            RebuildItems();
        }

        void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RebuildItems();
        }

        void RebuildItems()
        {
            if (ItemsSource == null)
            {
                return;
            }
            _syncing = true;
            try
            {
                _items.Clear();
                foreach (var item in ItemsSource)
                {
                    _items.Add(GetDisplayText(item));
                }
            }
            finally
            {
                _syncing = false;
            }
            SyncSelection();
        }

        void SyncSelection()
        {
            // As Forms: SelectedIndexChanged only when the index really changes; else the item just follows the index.
            var index = SelectedItem != null && ItemsSource != null ? ItemsSource.IndexOf(SelectedItem) : SelectedIndex;
            SetValue(SelectedIndexProperty, Math.Min(index, _items.Count - 1));
            _syncing = true;
            try
            {
                SelectedItem = SelectedIndex < 0 ? null : ItemsSource != null ? ItemsSource[SelectedIndex] : _items[SelectedIndex];
            }
            finally
            {
                _syncing = false;
            }
        }

        void OnSelectedIndexChanged()
        {
            if (_syncing)
            {
                return;
            }
            _syncing = true;
            try
            {
                var index = SelectedIndex;
                object item = null;
                if (index >= 0)
                {
                    item = ItemsSource != null ? (index < ItemsSource.Count ? ItemsSource[index] : null) : _items[index];
                }
                SelectedItem = item;
            }
            finally
            {
                _syncing = false;
            }
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        void OnSelectedItemChanged(object item)
        {
            if (_syncing)
            {
                return;
            }
            var index = item == null ? -1 : ItemsSource != null ? ItemsSource.IndexOf(item) : _items.IndexOf(item as string);
            SelectedIndex = index;
        }
    }

    public class ActivityIndicator : View
    {
        public static readonly BindableProperty IsRunningProperty = TextProps.Of(nameof(IsRunning), typeof(ActivityIndicator), false);
        public static readonly BindableProperty ColorProperty = TextProps.Of(nameof(Color), typeof(ActivityIndicator), Color.Default);

        public bool IsRunning
        {
            get { return (bool)GetValue(IsRunningProperty); }
            set { SetValue(IsRunningProperty, value); }
        }

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }
    }

    public class BoxView : View
    {
        public static readonly BindableProperty ColorProperty = TextProps.Of(nameof(Color), typeof(BoxView), Color.Default);
        public static readonly BindableProperty CornerRadiusProperty = TextProps.Of(nameof(CornerRadius), typeof(BoxView), default(CornerRadius));

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }
    }

    [TypeConverter(typeof(WebViewSourceTypeConverter))]
    public abstract class WebViewSource : BindableObject
    {
        public static implicit operator WebViewSource(Uri url)
        {
            return new UrlWebViewSource { Url = url?.AbsoluteUri };
        }

        public static implicit operator WebViewSource(string url)
        {
            return new UrlWebViewSource { Url = url };
        }
    }

    public class UrlWebViewSource : WebViewSource
    {
        public static readonly BindableProperty UrlProperty = BindableProperty.Create(nameof(Url), typeof(string), typeof(UrlWebViewSource));

        public string Url
        {
            get { return (string)GetValue(UrlProperty); }
            set { SetValue(UrlProperty, value); }
        }
    }

    public class HtmlWebViewSource : WebViewSource
    {
        public static readonly BindableProperty HtmlProperty = BindableProperty.Create(nameof(Html), typeof(string), typeof(HtmlWebViewSource));
        public static readonly BindableProperty BaseUrlProperty = BindableProperty.Create(nameof(BaseUrl), typeof(string), typeof(HtmlWebViewSource));

        public string Html
        {
            get { return (string)GetValue(HtmlProperty); }
            set { SetValue(HtmlProperty, value); }
        }

        public string BaseUrl
        {
            get { return (string)GetValue(BaseUrlProperty); }
            set { SetValue(BaseUrlProperty, value); }
        }
    }

    public sealed class WebViewSourceTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            return new UrlWebViewSource { Url = value };
        }
    }

    public class WebNavigationEventArgs : EventArgs
    {
        protected WebNavigationEventArgs(WebNavigationEvent navigationEvent, WebViewSource source, string url)
        {
            NavigationEvent = navigationEvent;
            Source = source;
            Url = url;
        }

        public WebNavigationEvent NavigationEvent { get; }
        public WebViewSource Source { get; }
        public string Url { get; }
    }

    public class WebNavigatingEventArgs : WebNavigationEventArgs
    {
        public WebNavigatingEventArgs(WebNavigationEvent navigationEvent, WebViewSource source, string url) : base(navigationEvent, source, url)
        {
        }

        public bool Cancel { get; set; }
    }

    public class WebNavigatedEventArgs : WebNavigationEventArgs
    {
        public WebNavigatedEventArgs(WebNavigationEvent navigationEvent, WebViewSource source, string url, WebNavigationResult result) : base(navigationEvent, source, url)
        {
            Result = result;
        }

        public WebNavigationResult Result { get; }
    }

    // A page load is Navigating (cancelable) then Navigated, run on the main queue after the Source changes.
    // The host follows a link with SendNavigating/SendNavigated.
    public class WebView : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(WebViewSource), typeof(WebView),
            propertyChanged: (b, o, n) => ((WebView)b).OnSourceChanged((WebViewSource)n));

        public WebViewSource Source
        {
            get { return (WebViewSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public bool CanGoBack { get; private set; }
        /// <summary>
        /// This is always false in this stub. In Forms, the platform's navigation history decides
        /// it.
        /// </summary>
        public bool CanGoForward => false;

        public event EventHandler<WebNavigatingEventArgs> Navigating;
        public event EventHandler<WebNavigatedEventArgs> Navigated;

        void OnSourceChanged(WebViewSource source)
        {
            if (source == null)
            {
                return;
            }
            var url = source is UrlWebViewSource u ? u.Url : (source as HtmlWebViewSource)?.BaseUrl ?? "about:blank";
            Device.BeginInvokeOnMainThread(() =>
            {
                if (Source != source)
                {
                    return;
                }
                var args = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, source, url);
                SendNavigating(args);
                if (!args.Cancel)
                {
                    SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, source, url, WebNavigationResult.Success));
                }
            });
        }

        public void SendNavigating(WebNavigatingEventArgs args)
        {
            Navigating?.Invoke(this, args);
        }

        public void SendNavigated(WebNavigatedEventArgs args)
        {
            // CanGoBack becomes true after any Navigated, even the first page load, and is never
            // set back to false. In Forms, the platform's history decides it.
            CanGoBack = true;
            Navigated?.Invoke(this, args);
        }

        /// <summary>
        /// GoBack and GoForward do nothing in this stub: no page changes and no Navigating or
        /// Navigated is raised. In Forms, they move through the platform web view's history.
        /// </summary>
        public void GoBack()
        {
        }

        public void GoForward()
        {
        }

        /// <summary>
        /// Reload replays Navigating and then Navigated for the current Source on the main queue. A
        /// null Source gives no events.
        /// </summary>
        public void Reload()
        {
            OnSourceChanged(Source);
        }

        /// <summary>
        /// The script is ignored in this stub. In Forms, Eval runs it in the page.
        /// </summary>
        public void Eval(string script)
        {
        }

        /// <summary>
        /// This always completes with null here, whatever the script. In Forms, it runs the script
        /// in the page and returns its result as a string.
        /// </summary>
        public Task<string> EvaluateJavaScriptAsync(string script)
        {
            return Task.FromResult<string>(null);
        }
    }

    public class BaseMenuItem : Element
    {
    }

    public class MenuItem : BaseMenuItem
    {
        public static readonly BindableProperty TextProperty = TextProps.Of<string>(nameof(Text), typeof(MenuItem));
        public static readonly BindableProperty CommandProperty = TextProps.Of<ICommand>(nameof(Command), typeof(MenuItem));
        public static readonly BindableProperty CommandParameterProperty = TextProps.Of<object>(nameof(CommandParameter), typeof(MenuItem));
        public static readonly BindableProperty IconImageSourceProperty = BindableProperty.Create(nameof(IconImageSource), typeof(ImageSource), typeof(MenuItem));
        public static readonly BindableProperty IsDestructiveProperty = TextProps.Of(nameof(IsDestructive), typeof(MenuItem), false);
        public static readonly BindableProperty IsEnabledProperty = TextProps.Of(nameof(IsEnabled), typeof(MenuItem), true);

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource IconImageSource
        {
            get { return (ImageSource)GetValue(IconImageSourceProperty); }
            set { SetValue(IconImageSourceProperty, value); }
        }

        [Obsolete("Icon is obsolete as of 4.0.0. Please use IconImageSource instead.")]
        public FileImageSource Icon
        {
            get { return IconImageSource as FileImageSource; }
            set { IconImageSource = value; }
        }

        public bool IsDestructive
        {
            get { return (bool)GetValue(IsDestructiveProperty); }
            set { SetValue(IsDestructiveProperty, value); }
        }

        public bool IsEnabled
        {
            get { return (bool)GetValue(IsEnabledProperty) && (Command?.CanExecute(CommandParameter) ?? true); }
            set { SetValue(IsEnabledProperty, value); }
        }

        public event EventHandler Clicked;

        // A tap on the item: Command (when it can run), then Clicked.
        public void Activate()
        {
            if (!IsEnabled)
            {
                return;
            }
            Command?.Execute(CommandParameter);
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ToolbarItem : MenuItem
    {
        public ToolbarItem()
        {
        }

        public ToolbarItem(string name, string icon, Action activated, ToolbarItemOrder order = ToolbarItemOrder.Default, int priority = 0)
        {
            Text = name;
            IconImageSource = icon;
            Order = order;
            Priority = priority;
            if (activated != null)
            {
                Clicked += (s, e) => activated();
            }
        }

        public ToolbarItemOrder Order { get; set; }
        public int Priority { get; set; }
    }

    public interface IGestureRecognizer
    {
    }

    public class GestureRecognizer : Element, IGestureRecognizer
    {
    }

    public class TappedEventArgs : EventArgs
    {
        public TappedEventArgs(object parameter)
        {
            Parameter = parameter;
        }

        public object Parameter { get; }
    }

    public sealed class TapGestureRecognizer : GestureRecognizer
    {
        public static readonly BindableProperty CommandProperty = TextProps.Of<ICommand>(nameof(Command), typeof(TapGestureRecognizer));
        public static readonly BindableProperty CommandParameterProperty = TextProps.Of<object>(nameof(CommandParameter), typeof(TapGestureRecognizer));
        public static readonly BindableProperty NumberOfTapsRequiredProperty = TextProps.Of(nameof(NumberOfTapsRequired), typeof(TapGestureRecognizer), 1);

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public int NumberOfTapsRequired
        {
            get { return (int)GetValue(NumberOfTapsRequiredProperty); }
            set { SetValue(NumberOfTapsRequiredProperty, value); }
        }

        public event EventHandler Tapped;

        // A tap on the view that holds this recognizer: Command (when it can run), then Tapped with the view as sender.
        public void SendTapped(View sender)
        {
            // One call acts as a full gesture whatever NumberOfTapsRequired holds. In Forms, the
            // platform counts taps before the recognizer fires.
            if (Command?.CanExecute(CommandParameter) == true)
            {
                Command.Execute(CommandParameter);
            }
            Tapped?.Invoke(sender, new TappedEventArgs(CommandParameter));
        }
    }
}
