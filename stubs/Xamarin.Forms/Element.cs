// Stand-in for Xamarin.Forms (not served here): the object model the app runs on; no renderer.
// The element tree: parents, logical children, resources looked up to Application.Resources, implicit styles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public interface IResourcesProvider
    {
        bool IsResourcesCreated { get; }
        ResourceDictionary Resources { get; set; }
    }

    public class ResourceDictionary : IDictionary<string, object>
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        readonly ObservableCollection<ResourceDictionary> _merged = new ObservableCollection<ResourceDictionary>();

        public ResourceDictionary()
        {
            _merged.CollectionChanged += (s, e) => OnChanged();
        }

        internal event Action ValuesChanged;

        public ICollection<ResourceDictionary> MergedDictionaries => _merged;

        // Set by the XAML loader, which also loads the dictionary it names.
        public Uri Source { get; set; }

        public Type MergedWith { get; set; }

        public int Count => _values.Count;

        public ICollection<string> Keys => _values.Keys;

        public ICollection<object> Values => _values.Values;

        public object this[string index]
        {
            get
            {
                if (TryGetValue(index, out var value))
                {
                    return value;
                }
                throw new KeyNotFoundException($"The resource '{index}' is not present in the dictionary.");
            }
            set
            {
                _values[index] = value;
                OnChanged();
            }
        }

        public void Add(string key, object value)
        {
            if (_values.ContainsKey(key))
            {
                throw new ArgumentException($"A resource with the key '{key}' is already present in the ResourceDictionary.");
            }
            _values.Add(key, value);
            OnChanged();
        }

        public void Add(Style style)
        {
            _values[style.TargetType.FullName] = style;
            OnChanged();
        }

        public void Add(ResourceDictionary mergedResourceDictionary)
        {
            _merged.Add(mergedResourceDictionary);
        }

        public bool ContainsKey(string key)
        {
            return _values.ContainsKey(key);
        }

        public bool Remove(string key)
        {
            var removed = _values.Remove(key);
            OnChanged();
            return removed;
        }

        public void Clear()
        {
            _values.Clear();
            OnChanged();
        }

        public bool TryGetValue(string key, out object value)
        {
            if (key != null && _values.TryGetValue(key, out value))
            {
                return true;
            }
            foreach (var merged in _merged.Reverse())
            {
                if (merged.TryGetValue(key, out value))
                {
                    return true;
                }
            }
            value = null;
            return false;
        }

        void OnChanged()
        {
            ValuesChanged?.Invoke();
        }

        bool ICollection<KeyValuePair<string, object>>.IsReadOnly => false;

        void ICollection<KeyValuePair<string, object>>.Add(KeyValuePair<string, object> item)
        {
            Add(item.Key, item.Value);
        }

        bool ICollection<KeyValuePair<string, object>>.Contains(KeyValuePair<string, object> item)
        {
            return ((ICollection<KeyValuePair<string, object>>)_values).Contains(item);
        }

        void ICollection<KeyValuePair<string, object>>.CopyTo(KeyValuePair<string, object>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<string, object>>)_values).CopyTo(array, arrayIndex);
        }

        bool ICollection<KeyValuePair<string, object>>.Remove(KeyValuePair<string, object> item)
        {
            return Remove(item.Key);
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return _values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ElementEventArgs : EventArgs
    {
        public ElementEventArgs(Element element)
        {
            Element = element;
        }

        public Element Element { get; }
    }

    public abstract class Element : BindableObject
    {
        public static readonly BindableProperty AutomationIdProperty = BindableProperty.Create(nameof(AutomationId), typeof(string), typeof(Element));
        public static readonly BindableProperty ClassIdProperty = BindableProperty.Create(nameof(ClassId), typeof(string), typeof(Element));

        readonly List<Element> _logicalChildren = new List<Element>();
        Dictionary<BindableProperty, string> _dynamicResources;
        Element _parent;

        public string AutomationId
        {
            get { return (string)GetValue(AutomationIdProperty); }
            set { SetValue(AutomationIdProperty, value); }
        }

        public string ClassId
        {
            get { return (string)GetValue(ClassIdProperty); }
            set { SetValue(ClassIdProperty, value); }
        }

        public string StyleId { get; set; }

        public Guid Id { get; } = Guid.NewGuid();

        public event EventHandler<ElementEventArgs> ChildAdded;
        public event EventHandler<ElementEventArgs> ChildRemoved;
        public event EventHandler ParentChanged;

        // The children in the tree (content, layout children, cells, toolbar items...): what the host walks to draw the screen.
        public IReadOnlyList<Element> LogicalChildren
        {
            get
            {
                lock (_logicalChildren)
                {
                    return _logicalChildren.ToArray();
                }
            }
        }

        public Element Parent
        {
            get { return _parent; }
            set
            {
                if (_parent == value)
                {
                    return;
                }
                _parent = value;
                if (value != null)
                {
                    SetInheritedBindingContext(this, value.BindingContext);
                }
                OnPropertyChanged(nameof(Parent));
                ApplyResourcesToTree();
                OnParentSet();
                ParentChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void AddLogicalChild(Element child)
        {
            if (child == null)
            {
                return;
            }
            lock (_logicalChildren)
            {
                _logicalChildren.Add(child);
            }
            OnChildAdded(child);
        }

        internal void InsertLogicalChild(int index, Element child)
        {
            lock (_logicalChildren)
            {
                _logicalChildren.Insert(Math.Min(index, _logicalChildren.Count), child);
            }
            OnChildAdded(child);
        }

        internal void RemoveLogicalChild(Element child)
        {
            if (child == null)
            {
                return;
            }
            bool removed;
            lock (_logicalChildren)
            {
                removed = _logicalChildren.Remove(child);
            }
            if (removed)
            {
                OnChildRemoved(child);
            }
        }

        // Makes the logical children exactly these, in this order (items controls after a rebuild).
        internal void SetLogicalChildren(IList<Element> children)
        {
            List<Element> old;
            lock (_logicalChildren)
            {
                old = _logicalChildren.ToList();
                _logicalChildren.Clear();
                _logicalChildren.AddRange(children);
            }
            var keep = new HashSet<Element>(children);
            foreach (var child in old.Where(c => !keep.Contains(c)))
            {
                OnChildRemoved(child);
            }
            var had = new HashSet<Element>(old);
            foreach (var child in children.Where(c => !had.Contains(c)))
            {
                OnChildAdded(child);
            }
        }

        // Replaces one logical child (Content, View...) with another.
        internal void ReplaceLogicalChild(Element oldChild, Element newChild)
        {
            RemoveLogicalChild(oldChild);
            AddLogicalChild(newChild);
        }

        protected virtual void OnChildAdded(Element child)
        {
            child.Parent = this;
            ChildAdded?.Invoke(this, new ElementEventArgs(child));
        }

        protected virtual void OnChildRemoved(Element child)
        {
            if (child.Parent == this)
            {
                child.Parent = null;
            }
            ChildRemoved?.Invoke(this, new ElementEventArgs(child));
        }

        protected virtual void OnParentSet()
        {
        }

        protected override void OnBindingContextChanged()
        {
            var context = BindingContext;
            foreach (var child in LogicalChildren)
            {
                SetInheritedBindingContext(child, context);
            }
            base.OnBindingContextChanged();
        }

        public void SetDynamicResource(BindableProperty property, string key)
        {
            (_dynamicResources ?? (_dynamicResources = new Dictionary<BindableProperty, string>()))[property] = key;
            if (this.TryGetResource(key, out var value))
            {
                SetValueCore(property, value, ValueSource.Local, true);
            }
        }

        public void RemoveDynamicResource(BindableProperty property)
        {
            _dynamicResources?.Remove(property);
        }

        // Re-resolves dynamic resources and implicit styles here and below (after a move in the tree or a resource change).
        internal void ApplyResourcesToTree()
        {
            ApplyResources();
            foreach (var child in LogicalChildren)
            {
                child.ApplyResourcesToTree();
            }
        }

        internal virtual void ApplyResources()
        {
            if (_dynamicResources == null)
            {
                return;
            }
            foreach (var pair in _dynamicResources.ToList())
            {
                if (this.TryGetResource(pair.Value, out var value))
                {
                    SetValueCore(pair.Key, value, ValueSource.Local, true);
                }
            }
        }
    }

    public class NavigableElement : Element
    {
        public static readonly BindableProperty StyleProperty = BindableProperty.Create(nameof(Style), typeof(Style), typeof(NavigableElement),
            propertyChanged: (b, o, n) => ((NavigableElement)b).OnStyleChanged((Style)o, (Style)n));

        Style _implicitStyle;
        INavigation _navigation;

        public Style Style
        {
            get { return (Style)GetValue(StyleProperty); }
            set { SetValue(StyleProperty, value); }
        }

        public IList<string> StyleClass { get; set; }

        public INavigation Navigation
        {
            get { return _navigation ?? (_navigation = new NavigationProxy(this)); }
            internal set { _navigation = value; }
        }

        void OnStyleChanged(Style oldStyle, Style newStyle)
        {
            if (oldStyle != null)
            {
                oldStyle.UnApply(this);
            }
            else if (_implicitStyle != null)
            {
                _implicitStyle.UnApply(this);
            }
            if (newStyle != null)
            {
                newStyle.Apply(this);
            }
            else
            {
                _implicitStyle?.Apply(this);
            }
        }

        internal override void ApplyResources()
        {
            base.ApplyResources();
            Style found = null;
            for (var type = GetType(); type != null && type != typeof(NavigableElement); type = type.BaseType)
            {
                if (this.TryGetResource(type.FullName, out var value) && value is Style s && (type == GetType() || s.ApplyToDerivedTypes))
                {
                    found = s;
                    break;
                }
            }
            if (found == _implicitStyle)
            {
                return;
            }
            var explicitStyle = Style != null;
            if (!explicitStyle)
            {
                _implicitStyle?.UnApply(this);
            }
            _implicitStyle = found;
            if (!explicitStyle)
            {
                found?.Apply(this);
            }
        }
    }

    public class FocusEventArgs : EventArgs
    {
        public FocusEventArgs(VisualElement visualElement, bool isFocused)
        {
            VisualElement = visualElement;
            IsFocused = isFocused;
        }

        public bool IsFocused { get; }
        public VisualElement VisualElement { get; }
    }

    public class VisualElement : NavigableElement, IResourcesProvider
    {
        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(VisualElement), Color.Default);
        public static readonly BindableProperty BackgroundProperty = BindableProperty.Create(nameof(Background), typeof(Brush), typeof(VisualElement));
        public static readonly BindableProperty HeightRequestProperty = BindableProperty.Create(nameof(HeightRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty WidthRequestProperty = BindableProperty.Create(nameof(WidthRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty MinimumHeightRequestProperty = BindableProperty.Create(nameof(MinimumHeightRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty MinimumWidthRequestProperty = BindableProperty.Create(nameof(MinimumWidthRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(VisualElement), true);
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(VisualElement), true);
        public static readonly BindableProperty OpacityProperty = BindableProperty.Create(nameof(Opacity), typeof(double), typeof(VisualElement), 1d);
        public static readonly BindableProperty TranslationXProperty = BindableProperty.Create(nameof(TranslationX), typeof(double), typeof(VisualElement), 0d);
        public static readonly BindableProperty TranslationYProperty = BindableProperty.Create(nameof(TranslationY), typeof(double), typeof(VisualElement), 0d);
        public static readonly BindableProperty ScaleProperty = BindableProperty.Create(nameof(Scale), typeof(double), typeof(VisualElement), 1d);
        public static readonly BindableProperty RotationProperty = BindableProperty.Create(nameof(Rotation), typeof(double), typeof(VisualElement), 0d);
        public static readonly BindableProperty InputTransparentProperty = BindableProperty.Create(nameof(InputTransparent), typeof(bool), typeof(VisualElement), false);
        public static readonly BindableProperty TabIndexProperty = BindableProperty.Create(nameof(TabIndex), typeof(int), typeof(VisualElement), 0);
        public static readonly BindableProperty FlowDirectionProperty = BindableProperty.Create(nameof(FlowDirection), typeof(FlowDirection), typeof(VisualElement), FlowDirection.MatchParent);
        static readonly BindablePropertyKey IsFocusedPropertyKey = BindableProperty.CreateReadOnly(nameof(IsFocused), typeof(bool), typeof(VisualElement), false);
        public static readonly BindableProperty IsFocusedProperty = IsFocusedPropertyKey.BindableProperty;

        ResourceDictionary _resources;
        AttachedCollection<Behavior> _behaviors;
        AttachedCollection<TriggerBase> _triggers;

        public Color BackgroundColor
        {
            get { return (Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }

        public Brush Background
        {
            get { return (Brush)GetValue(BackgroundProperty); }
            set { SetValue(BackgroundProperty, value); }
        }

        public double HeightRequest
        {
            get { return (double)GetValue(HeightRequestProperty); }
            set { SetValue(HeightRequestProperty, value); }
        }

        public double WidthRequest
        {
            get { return (double)GetValue(WidthRequestProperty); }
            set { SetValue(WidthRequestProperty, value); }
        }

        public double MinimumHeightRequest
        {
            get { return (double)GetValue(MinimumHeightRequestProperty); }
            set { SetValue(MinimumHeightRequestProperty, value); }
        }

        public double MinimumWidthRequest
        {
            get { return (double)GetValue(MinimumWidthRequestProperty); }
            set { SetValue(MinimumWidthRequestProperty, value); }
        }

        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        public bool IsEnabled
        {
            get { return (bool)GetValue(IsEnabledProperty) && IsEnabledCore; }
            set { SetValue(IsEnabledProperty, value); }
        }

        protected virtual bool IsEnabledCore => true;

        protected void RefreshIsEnabledProperty()
        {
            OnPropertyChanged(nameof(IsEnabled));
        }

        public double Opacity
        {
            get { return (double)GetValue(OpacityProperty); }
            set { SetValue(OpacityProperty, value); }
        }

        public double TranslationX
        {
            get { return (double)GetValue(TranslationXProperty); }
            set { SetValue(TranslationXProperty, value); }
        }

        public double TranslationY
        {
            get { return (double)GetValue(TranslationYProperty); }
            set { SetValue(TranslationYProperty, value); }
        }

        public double Scale
        {
            get { return (double)GetValue(ScaleProperty); }
            set { SetValue(ScaleProperty, value); }
        }

        public double Rotation
        {
            get { return (double)GetValue(RotationProperty); }
            set { SetValue(RotationProperty, value); }
        }

        public bool InputTransparent
        {
            get { return (bool)GetValue(InputTransparentProperty); }
            set { SetValue(InputTransparentProperty, value); }
        }

        public int TabIndex
        {
            get { return (int)GetValue(TabIndexProperty); }
            set { SetValue(TabIndexProperty, value); }
        }

        public FlowDirection FlowDirection
        {
            get { return (FlowDirection)GetValue(FlowDirectionProperty); }
            set { SetValue(FlowDirectionProperty, value); }
        }

        public bool IsFocused => (bool)GetValue(IsFocusedProperty);

        /// <summary>
        /// Width and Height here only echo WidthRequest and HeightRequest, so each stays -1 until a
        /// request is set, and X and Y are fixed at 0. In Xamarin.Forms these hold the bounds that
        /// layout assigns to the element.
        /// </summary>
        public double Width => WidthRequest;
        public double Height => HeightRequest;
        public double X => 0;
        public double Y => 0;

        public bool IsResourcesCreated => _resources != null;

        public ResourceDictionary Resources
        {
            get
            {
                if (_resources == null)
                {
                    Resources = new ResourceDictionary();
                }
                return _resources;
            }
            set
            {
                if (_resources != null)
                {
                    _resources.ValuesChanged -= ApplyResourcesToTree;
                }
                _resources = value;
                if (value != null)
                {
                    value.ValuesChanged += ApplyResourcesToTree;
                }
                ApplyResourcesToTree();
            }
        }

        public IList<Behavior> Behaviors => _behaviors ?? (_behaviors = new AttachedCollection<Behavior>(this));

        public IList<TriggerBase> Triggers => _triggers ?? (_triggers = new AttachedCollection<TriggerBase>(this));

        public event EventHandler<FocusEventArgs> Focused;
        public event EventHandler<FocusEventArgs> Unfocused;
        public event EventHandler SizeChanged;

        /// <summary>
        /// Always returns true in this stub, and the element is marked focused at once. In
        /// Xamarin.Forms the platform decides, and the result tells whether focus was actually
        /// taken.
        /// </summary>
        public bool Focus()
        {
            if (!IsFocused)
            {
                SetValue(IsFocusedPropertyKey, true);
                Focused?.Invoke(this, new FocusEventArgs(this, true));
            }
            return true;
        }

        public void Unfocus()
        {
            if (IsFocused)
            {
                SetValue(IsFocusedPropertyKey, false);
                Unfocused?.Invoke(this, new FocusEventArgs(this, false));
            }
        }

        /// <summary>
        /// BatchBegin and BatchCommit are empty in this stub, so nothing is batched. In
        /// Xamarin.Forms they open and close a batch that defers layout invalidation until the
        /// commit.
        /// </summary>
        public void BatchBegin()
        {
        }

        public void BatchCommit()
        {
        }

        protected virtual void OnSizeAllocated(double width, double height)
        {
            SizeChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Gives the requested size as both request and minimum, with -1 for any dimension not
        /// requested, and ignores both constraints. In Xamarin.Forms the platform measures the
        /// content within the constraints.
        /// </summary>
        protected virtual SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            return new SizeRequest(new Size(WidthRequest, HeightRequest));
        }
    }

    public struct SizeRequest
    {
        public SizeRequest(Size request)
        {
            Request = request;
            Minimum = request;
        }

        public Size Request { get; set; }
        public Size Minimum { get; set; }
    }

    public class View : VisualElement
    {
        public static readonly BindableProperty HorizontalOptionsProperty = BindableProperty.Create(nameof(HorizontalOptions), typeof(LayoutOptions), typeof(View), LayoutOptions.Fill);
        public static readonly BindableProperty VerticalOptionsProperty = BindableProperty.Create(nameof(VerticalOptions), typeof(LayoutOptions), typeof(View), LayoutOptions.Fill);
        public static readonly BindableProperty MarginProperty = BindableProperty.Create(nameof(Margin), typeof(Thickness), typeof(View), default(Thickness));

        ObservableCollection<IGestureRecognizer> _gestures;

        public LayoutOptions HorizontalOptions
        {
            get { return (LayoutOptions)GetValue(HorizontalOptionsProperty); }
            set { SetValue(HorizontalOptionsProperty, value); }
        }

        public LayoutOptions VerticalOptions
        {
            get { return (LayoutOptions)GetValue(VerticalOptionsProperty); }
            set { SetValue(VerticalOptionsProperty, value); }
        }

        public Thickness Margin
        {
            get { return (Thickness)GetValue(MarginProperty); }
            set { SetValue(MarginProperty, value); }
        }

        public IList<IGestureRecognizer> GestureRecognizers
        {
            get
            {
                if (_gestures == null)
                {
                    _gestures = new ObservableCollection<IGestureRecognizer>();
                    _gestures.CollectionChanged += (s, e) => SyncChildren(this, e);
                }
                return _gestures;
            }
        }

        // Keeps an element collection's items as logical children of their owner.
        internal static void SyncChildren(Element owner, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                return;
            }
            foreach (var item in e.OldItems?.OfType<Element>() ?? Enumerable.Empty<Element>())
            {
                owner.RemoveLogicalChild(item);
            }
            foreach (var item in e.NewItems?.OfType<Element>() ?? Enumerable.Empty<Element>())
            {
                owner.AddLogicalChild(item);
            }
        }
    }

    // Behaviors and triggers attached to an element as they are added, detached as they go.
    internal sealed class AttachedCollection<T> : Collection<T> where T : class, IAttachedObject
    {
        readonly BindableObject _owner;

        public AttachedCollection(BindableObject owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            item.AttachTo(_owner);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            item.DetachFrom(_owner);
        }

        protected override void SetItem(int index, T item)
        {
            this[index].DetachFrom(_owner);
            base.SetItem(index, item);
            item.AttachTo(_owner);
        }

        protected override void ClearItems()
        {
            foreach (var item in this.ToList())
            {
                item.DetachFrom(_owner);
            }
            base.ClearItems();
        }
    }

    [TypeConverter(typeof(BrushTypeConverter))]
    public abstract class Brush : BindableObject
    {
        public static Brush Default => new SolidColorBrush(Color.Default);

        public static implicit operator Brush(Color color)
        {
            return new SolidColorBrush(color);
        }
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush()
        {
        }

        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    public sealed class BrushTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            return new SolidColorBrush((Color)new ColorTypeConverter().ConvertFromInvariantString(value));
        }
    }

    public class Easing
    {
        readonly Func<double, double> _f;

        public Easing(Func<double, double> easingFunc)
        {
            _f = easingFunc;
        }

        public double Ease(double v)
        {
            return _f(v);
        }

        /// <summary>
        /// Every curve here, Linear included, is the identity x =&gt; x, so choosing an easing
        /// changes nothing. In Xamarin.Forms only Linear is the identity, while SinIn, CubicOut,
        /// BounceIn, SpringOut and the rest follow their own curves.
        /// </summary>
        public static readonly Easing Linear = new Easing(x => x);
        public static readonly Easing SinIn = new Easing(x => x);
        public static readonly Easing SinOut = new Easing(x => x);
        public static readonly Easing SinInOut = new Easing(x => x);
        public static readonly Easing CubicIn = new Easing(x => x);
        public static readonly Easing CubicOut = new Easing(x => x);
        public static readonly Easing CubicInOut = new Easing(x => x);
        public static readonly Easing BounceIn = new Easing(x => x);
        public static readonly Easing BounceOut = new Easing(x => x);
        public static readonly Easing SpringIn = new Easing(x => x);
        public static readonly Easing SpringOut = new Easing(x => x);
    }

    // Animations end at once: the final value is set and the task completes.
    public static class ViewExtensions
    {
        /// <summary>
        /// The length and easing arguments are ignored, and the result is always true in this stub.
        /// In Xamarin.Forms these tasks finish when the animation ends, with true only when it was
        /// cancelled and false when it ran to completion.
        /// </summary>
        public static Task<bool> FadeTo(this VisualElement view, double opacity, uint length = 250, Easing easing = null)
        {
            view.Opacity = opacity;
            return Task.FromResult(true);
        }

        public static Task<bool> TranslateTo(this VisualElement view, double x, double y, uint length = 250, Easing easing = null)
        {
            view.TranslationX = x;
            view.TranslationY = y;
            return Task.FromResult(true);
        }

        public static Task<bool> ScaleTo(this VisualElement view, double scale, uint length = 250, Easing easing = null)
        {
            view.Scale = scale;
            return Task.FromResult(true);
        }

        public static Task<bool> RotateTo(this VisualElement view, double rotation, uint length = 250, Easing easing = null)
        {
            view.Rotation = rotation;
            return Task.FromResult(true);
        }

        /// <summary>
        /// Does nothing in this stub, since no animation is ever left running. In Xamarin.Forms
        /// this aborts the element's running animations.
        /// </summary>
        public static void CancelAnimations(VisualElement view)
        {
        }
    }
}

namespace Xamarin.Forms.Internals
{
    public static class ResourcesExtensions
    {
        // Looks a resource key up from the element through its parents to Application.Current.Resources.
        public static bool TryGetResource(this Element element, string key, out object value)
        {
            for (var e = element; e != null; e = e.Parent)
            {
                if (e is IResourcesProvider provider && provider.IsResourcesCreated && provider.Resources.TryGetValue(key, out value))
                {
                    return true;
                }
            }
            var app = Application.Current;
            if (app != null && app.IsResourcesCreated && app.Resources.TryGetValue(key, out value))
            {
                return true;
            }
            value = null;
            return false;
        }
    }
}
