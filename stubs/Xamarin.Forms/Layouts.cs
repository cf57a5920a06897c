// Stand-in for Xamarin.Forms (not served here): the object model the app runs on; no renderer.
// Layouts and content holders: their children are the element tree's logical children (no measuring).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Xamarin.Forms
{
    // A collection whose items are its owner's logical children, in the same order.
    internal class ElementCollection<T> : ObservableCollection<T>
    {
        readonly Element _owner;

        public ElementCollection(Element owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (item is Element e)
            {
                _owner.InsertLogicalChild(index, e);
            }
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            _owner.RemoveLogicalChild(item as Element);
        }

        protected override void SetItem(int index, T item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            var items = this.ToList();
            base.ClearItems();
            foreach (var item in items)
            {
                _owner.RemoveLogicalChild(item as Element);
            }
        }
    }

    public abstract class Layout : View
    {
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Layout), default(Thickness));
        public static readonly BindableProperty IsClippedToBoundsProperty = BindableProperty.Create(nameof(IsClippedToBounds), typeof(bool), typeof(Layout), false);
        public static readonly BindableProperty CascadeInputTransparentProperty = BindableProperty.Create(nameof(CascadeInputTransparent), typeof(bool), typeof(Layout), true);

        public Thickness Padding
        {
            get { return (Thickness)GetValue(PaddingProperty); }
            set { SetValue(PaddingProperty, value); }
        }

        public bool IsClippedToBounds
        {
            get { return (bool)GetValue(IsClippedToBoundsProperty); }
            set { SetValue(IsClippedToBoundsProperty, value); }
        }

        public bool CascadeInputTransparent
        {
            get { return (bool)GetValue(CascadeInputTransparentProperty); }
            set { SetValue(CascadeInputTransparentProperty, value); }
        }

        public event EventHandler LayoutChanged;

        /// <summary>
        /// LayoutChanged is raised on every call, with no layout pass. In Xamarin.Forms ForceLayout
        /// runs a layout pass, and LayoutChanged is raised only when a child's bounds change.
        /// </summary>
        public void ForceLayout()
        {
            LayoutChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void LayoutChildren(double x, double y, double width, double height)
        {
        }

        protected virtual void InvalidateLayout()
        {
        }

        protected virtual void OnChildMeasureInvalidated()
        {
        }
    }

    [ContentProperty("Children")]
    public abstract class Layout<T> : Layout where T : View
    {
        readonly LayoutChildren _children;

        protected Layout()
        {
            _children = new LayoutChildren(this);
        }

        public IList<T> Children => _children;

        protected virtual void OnAdded(T view)
        {
        }

        protected virtual void OnRemoved(T view)
        {
        }

        sealed class LayoutChildren : ElementCollection<T>
        {
            readonly Layout<T> _layout;

            public LayoutChildren(Layout<T> layout) : base(layout)
            {
                _layout = layout;
            }

            protected override void InsertItem(int index, T item)
            {
                base.InsertItem(index, item);
                _layout.OnAdded(item);
            }

            protected override void RemoveItem(int index)
            {
                var item = this[index];
                base.RemoveItem(index);
                _layout.OnRemoved(item);
            }
        }
    }

    public class StackLayout : Layout<View>
    {
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(StackOrientation), typeof(StackLayout), StackOrientation.Vertical);
        public static readonly BindableProperty SpacingProperty = BindableProperty.Create(nameof(Spacing), typeof(double), typeof(StackLayout), 6d);

        public StackOrientation Orientation
        {
            get { return (StackOrientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        public double Spacing
        {
            get { return (double)GetValue(SpacingProperty); }
            set { SetValue(SpacingProperty, value); }
        }
    }

    public class AbsoluteLayout : Layout<View>
    {
        public static readonly BindableProperty LayoutBoundsProperty = BindableProperty.CreateAttached("LayoutBounds", typeof(Rectangle), typeof(AbsoluteLayout), new Rectangle(0, 0, -1, -1));
        public static readonly BindableProperty LayoutFlagsProperty = BindableProperty.CreateAttached("LayoutFlags", typeof(AbsoluteLayoutFlags), typeof(AbsoluteLayout), AbsoluteLayoutFlags.None);

        public static Rectangle GetLayoutBounds(BindableObject bindable)
        {
            return (Rectangle)bindable.GetValue(LayoutBoundsProperty);
        }

        public static void SetLayoutBounds(BindableObject bindable, Rectangle bounds)
        {
            bindable.SetValue(LayoutBoundsProperty, bounds);
        }

        public static AbsoluteLayoutFlags GetLayoutFlags(BindableObject bindable)
        {
            return (AbsoluteLayoutFlags)bindable.GetValue(LayoutFlagsProperty);
        }

        public static void SetLayoutFlags(BindableObject bindable, AbsoluteLayoutFlags flags)
        {
            bindable.SetValue(LayoutFlagsProperty, flags);
        }
    }

    public interface IDefinition
    {
        event EventHandler SizeChanged;
    }

    public sealed class RowDefinition : BindableObject, IDefinition
    {
        public static readonly BindableProperty HeightProperty = BindableProperty.Create(nameof(Height), typeof(GridLength), typeof(RowDefinition), GridLength.Star,
            propertyChanged: (b, o, n) => ((RowDefinition)b).SizeChanged?.Invoke(b, EventArgs.Empty));

        public RowDefinition()
        {
        }

        public RowDefinition(GridLength height)
        {
            Height = height;
        }

        public GridLength Height
        {
            get { return (GridLength)GetValue(HeightProperty); }
            set { SetValue(HeightProperty, value); }
        }

        public event EventHandler SizeChanged;
    }

    public sealed class ColumnDefinition : BindableObject, IDefinition
    {
        public static readonly BindableProperty WidthProperty = BindableProperty.Create(nameof(Width), typeof(GridLength), typeof(ColumnDefinition), GridLength.Star,
            propertyChanged: (b, o, n) => ((ColumnDefinition)b).SizeChanged?.Invoke(b, EventArgs.Empty));

        public ColumnDefinition()
        {
        }

        public ColumnDefinition(GridLength width)
        {
            Width = width;
        }

        public GridLength Width
        {
            get { return (GridLength)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        public event EventHandler SizeChanged;
    }

    /// <summary>
    /// Adding, removing or resizing definitions raises no event here. In Xamarin.Forms the
    /// collection forwards each definition's SizeChanged as ItemSizeChanged, which makes the grid
    /// lay out again.
    /// </summary>
    public class DefinitionCollection<T> : IList<T> where T : IDefinition
    {
        readonly List<T> _items = new List<T>();

        public T this[int index]
        {
            get { return _items[index]; }
            set { _items[index] = value; }
        }

        public int Count => _items.Count;
        public bool IsReadOnly => false;

        public void Add(T item)
        {
            _items.Add(item);
        }

        public void Clear()
        {
            _items.Clear();
        }

        public bool Contains(T item)
        {
            return _items.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _items.CopyTo(array, arrayIndex);
        }

        public int IndexOf(T item)
        {
            return _items.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            _items.Insert(index, item);
        }

        public bool Remove(T item)
        {
            return _items.Remove(item);
        }

        public void RemoveAt(int index)
        {
            _items.RemoveAt(index);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    [TypeConverter(typeof(RowDefinitionCollectionTypeConverter))]
    public sealed class RowDefinitionCollection : DefinitionCollection<RowDefinition>
    {
    }

    [TypeConverter(typeof(ColumnDefinitionCollectionTypeConverter))]
    public sealed class ColumnDefinitionCollection : DefinitionCollection<ColumnDefinition>
    {
    }

    public sealed class RowDefinitionCollectionTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var result = new RowDefinitionCollection();
            foreach (var part in value.Split(','))
            {
                result.Add(new RowDefinition((GridLength)new GridLengthTypeConverter().ConvertFromInvariantString(part)));
            }
            return result;
        }
    }

    public sealed class ColumnDefinitionCollectionTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var result = new ColumnDefinitionCollection();
            foreach (var part in value.Split(','))
            {
                result.Add(new ColumnDefinition((GridLength)new GridLengthTypeConverter().ConvertFromInvariantString(part)));
            }
            return result;
        }
    }

    public class Grid : Layout<View>
    {
        public static readonly BindableProperty RowProperty = BindableProperty.CreateAttached("Row", typeof(int), typeof(Grid), 0);
        public static readonly BindableProperty ColumnProperty = BindableProperty.CreateAttached("Column", typeof(int), typeof(Grid), 0);
        public static readonly BindableProperty RowSpanProperty = BindableProperty.CreateAttached("RowSpan", typeof(int), typeof(Grid), 1);
        public static readonly BindableProperty ColumnSpanProperty = BindableProperty.CreateAttached("ColumnSpan", typeof(int), typeof(Grid), 1);
        public static readonly BindableProperty RowSpacingProperty = BindableProperty.Create(nameof(RowSpacing), typeof(double), typeof(Grid), 6d);
        public static readonly BindableProperty ColumnSpacingProperty = BindableProperty.Create(nameof(ColumnSpacing), typeof(double), typeof(Grid), 6d);
        public static readonly BindableProperty RowDefinitionsProperty = BindableProperty.Create(nameof(RowDefinitions), typeof(RowDefinitionCollection), typeof(Grid),
            defaultValueCreator: b => new RowDefinitionCollection());
        public static readonly BindableProperty ColumnDefinitionsProperty = BindableProperty.Create(nameof(ColumnDefinitions), typeof(ColumnDefinitionCollection), typeof(Grid),
            defaultValueCreator: b => new ColumnDefinitionCollection());

        readonly GridList _children;

        public Grid()
        {
            _children = new GridList(this);
        }

        public new IGridList<View> Children => _children;

        [TypeConverter(typeof(RowDefinitionCollectionTypeConverter))]
        public RowDefinitionCollection RowDefinitions
        {
            get { return (RowDefinitionCollection)GetValue(RowDefinitionsProperty); }
            set { SetValue(RowDefinitionsProperty, value); }
        }

        [TypeConverter(typeof(ColumnDefinitionCollectionTypeConverter))]
        public ColumnDefinitionCollection ColumnDefinitions
        {
            get { return (ColumnDefinitionCollection)GetValue(ColumnDefinitionsProperty); }
            set { SetValue(ColumnDefinitionsProperty, value); }
        }

        public double RowSpacing
        {
            get { return (double)GetValue(RowSpacingProperty); }
            set { SetValue(RowSpacingProperty, value); }
        }

        public double ColumnSpacing
        {
            get { return (double)GetValue(ColumnSpacingProperty); }
            set { SetValue(ColumnSpacingProperty, value); }
        }

        public static int GetRow(BindableObject bindable)
        {
            return (int)bindable.GetValue(RowProperty);
        }

        public static void SetRow(BindableObject bindable, int value)
        {
            bindable.SetValue(RowProperty, value);
        }

        public static int GetColumn(BindableObject bindable)
        {
            return (int)bindable.GetValue(ColumnProperty);
        }

        public static void SetColumn(BindableObject bindable, int value)
        {
            bindable.SetValue(ColumnProperty, value);
        }

        public static int GetRowSpan(BindableObject bindable)
        {
            return (int)bindable.GetValue(RowSpanProperty);
        }

        public static void SetRowSpan(BindableObject bindable, int value)
        {
            bindable.SetValue(RowSpanProperty, value);
        }

        public static int GetColumnSpan(BindableObject bindable)
        {
            return (int)bindable.GetValue(ColumnSpanProperty);
        }

        public static void SetColumnSpan(BindableObject bindable, int value)
        {
            bindable.SetValue(ColumnSpanProperty, value);
        }

        public interface IGridList<T> : IList<T> where T : View
        {
            void Add(View view, int left, int top);
            void Add(View view, int left, int right, int top, int bottom);
            void AddHorizontal(View view);
            void AddHorizontal(IEnumerable<View> views);
            void AddVertical(View view);
            void AddVertical(IEnumerable<View> views);
        }

        sealed class GridList : IGridList<View>
        {
            readonly Grid _grid;

            public GridList(Grid grid)
            {
                _grid = grid;
            }

            IList<View> Items => ((Layout<View>)_grid).Children;

            public View this[int index]
            {
                get { return Items[index]; }
                set { Items[index] = value; }
            }

            public int Count => Items.Count;
            public bool IsReadOnly => false;

            public void Add(View item)
            {
                Items.Add(item);
            }

            /// <summary>
            /// There is no range check, and any spans the view already has are kept. In
            /// Xamarin.Forms negative positions throw ArgumentOutOfRangeException, and both spans
            /// are set to 1.
            /// </summary>
            public void Add(View view, int left, int top)
            {
                SetColumn(view, left);
                SetRow(view, top);
                Items.Add(view);
            }

            /// <summary>
            /// Spans are clamped to at least 1, so Add(v, 3, 3, 0, 2) gives column 3 with span 1
            /// and row 0 with span 2. In Xamarin.Forms a right that is not past left, a bottom that
            /// is not past top, or a negative left or top throws ArgumentOutOfRangeException.
            /// </summary>
            public void Add(View view, int left, int right, int top, int bottom)
            {
                SetColumn(view, left);
                SetRow(view, top);
                SetColumnSpan(view, Math.Max(1, right - left));
                SetRowSpan(view, Math.Max(1, bottom - top));
                Items.Add(view);
            }

            /// <summary>
            /// The new column is one past the highest Column among the children, ignoring spans: a
            /// child at column 1 with ColumnSpan 3 makes the next view go to column 2, under that
            /// span. The view sits in row 0 with span 1. In Xamarin.Forms the column counts spans,
            /// and the view spans every existing row.
            /// </summary>
            public void AddHorizontal(View view)
            {
                Add(view, Items.Count == 0 ? 0 : Items.Max(GetColumn) + 1, 0);
            }

            public void AddHorizontal(IEnumerable<View> views)
            {
                foreach (var view in views)
                {
                    AddHorizontal(view);
                }
            }

            /// <summary>
            /// The same rule applies by rows: one past the highest Row, ignoring RowSpan, in column
            /// 0 with span 1. In Xamarin.Forms the row counts spans, and the view spans every
            /// existing column.
            /// </summary>
            public void AddVertical(View view)
            {
                Add(view, 0, Items.Count == 0 ? 0 : Items.Max(GetRow) + 1);
            }

            public void AddVertical(IEnumerable<View> views)
            {
                foreach (var view in views)
                {
                    AddVertical(view);
                }
            }

            public void Clear()
            {
                Items.Clear();
            }

            public bool Contains(View item)
            {
                return Items.Contains(item);
            }

            public void CopyTo(View[] array, int arrayIndex)
            {
                Items.CopyTo(array, arrayIndex);
            }

            public int IndexOf(View item)
            {
                return Items.IndexOf(item);
            }

            public void Insert(int index, View item)
            {
                Items.Insert(index, item);
            }

            public bool Remove(View item)
            {
                return Items.Remove(item);
            }

            public void RemoveAt(int index)
            {
                Items.RemoveAt(index);
            }

            public IEnumerator<View> GetEnumerator()
            {
                return Items.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }
    }

    [ContentProperty("Content")]
    public class ContentView : TemplatedView
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentView),
            propertyChanged: (b, o, n) => ((Element)b).ReplaceLogicalChild((Element)o, (Element)n));

        public View Content
        {
            get { return (View)GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }
    }

    public class TemplatedView : Layout
    {
    }

    public class Frame : ContentView
    {
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(Frame), Color.Default);
        public static readonly BindableProperty HasShadowProperty = BindableProperty.Create(nameof(HasShadow), typeof(bool), typeof(Frame), true);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(float), typeof(Frame), -1f);

        public Frame()
        {
            Padding = new Thickness(20);
        }

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }

        public bool HasShadow
        {
            get { return (bool)GetValue(HasShadowProperty); }
            set { SetValue(HasShadowProperty, value); }
        }

        public float CornerRadius
        {
            get { return (float)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }
    }

    public class ScrolledEventArgs : EventArgs
    {
        public ScrolledEventArgs(double x, double y)
        {
            ScrollX = x;
            ScrollY = y;
        }

        public double ScrollX { get; }
        public double ScrollY { get; }
    }

    [ContentProperty("Content")]
    public class ScrollView : Layout
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ScrollView),
            propertyChanged: (b, o, n) => ((Element)b).ReplaceLogicalChild((Element)o, (Element)n));
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(ScrollOrientation), typeof(ScrollView), ScrollOrientation.Vertical);
        public static readonly BindableProperty HorizontalScrollBarVisibilityProperty = BindableProperty.Create(nameof(HorizontalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(ScrollView), ScrollBarVisibility.Default);
        public static readonly BindableProperty VerticalScrollBarVisibilityProperty = BindableProperty.Create(nameof(VerticalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(ScrollView), ScrollBarVisibility.Default);

        public View Content
        {
            get { return (View)GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        public ScrollOrientation Orientation
        {
            get { return (ScrollOrientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        public ScrollBarVisibility HorizontalScrollBarVisibility
        {
            get { return (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty); }
            set { SetValue(HorizontalScrollBarVisibilityProperty, value); }
        }

        public ScrollBarVisibility VerticalScrollBarVisibility
        {
            get { return (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); }
            set { SetValue(VerticalScrollBarVisibilityProperty, value); }
        }

        public double ScrollX { get; private set; }
        public double ScrollY { get; private set; }

        public event EventHandler<ScrolledEventArgs> Scrolled;

        /// <summary>
        /// ScrollX and ScrollY change at once, Scrolled is raised synchronously before the method
        /// returns, and animated is ignored. In Xamarin.Forms the platform renderer does the
        /// scrolling, updates these values and raises Scrolled, and the task completes only when
        /// the scroll has finished.
        /// </summary>
        public Task ScrollToAsync(double x, double y, bool animated)
        {
            ScrollX = x;
            ScrollY = y;
            Scrolled?.Invoke(this, new ScrolledEventArgs(x, y));
            return Task.CompletedTask;
        }

        /// <summary>
        /// This overload does nothing and returns a finished task, so the scroll position, ScrollX,
        /// ScrollY and Scrolled stay as they were; in Xamarin.Forms it asks the platform to scroll
        /// until the element is in view at the given position.
        /// </summary>
        public Task ScrollToAsync(Element element, ScrollToPosition position, bool animated)
        {
            return Task.CompletedTask;
        }
    }

    // Setting IsRefreshing to true (a pull on the screen) raises Refreshing and runs Command, as on a phone.
    public class RefreshView : ContentView
    {
        public static readonly BindableProperty IsRefreshingProperty = BindableProperty.Create(nameof(IsRefreshing), typeof(bool), typeof(RefreshView), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((RefreshView)b).OnIsRefreshing((bool)n));
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(RefreshView));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(RefreshView));
        public static readonly BindableProperty RefreshColorProperty = BindableProperty.Create(nameof(RefreshColor), typeof(Color), typeof(RefreshView), Color.Default);

        public bool IsRefreshing
        {
            get { return (bool)GetValue(IsRefreshingProperty); }
            set { SetValue(IsRefreshingProperty, value); }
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

        public Color RefreshColor
        {
            get { return (Color)GetValue(RefreshColorProperty); }
            set { SetValue(RefreshColorProperty, value); }
        }

        public event EventHandler Refreshing;

        void OnIsRefreshing(bool value)
        {
            if (!value)
            {
                return;
            }
            Refreshing?.Invoke(this, EventArgs.Empty);
            if (Command?.CanExecute(CommandParameter) == true)
            {
                Command.Execute(CommandParameter);
            }
        }
    }

    public interface ISwipeItem
    {
        bool IsVisible { get; set; }
        ICommand Command { get; set; }
        object CommandParameter { get; set; }
        event EventHandler<EventArgs> Invoked;
        void OnInvoked();
    }

    public class SwipeItems : ObservableCollection<ISwipeItem>
    {
        public SwipeMode Mode { get; set; }
        public SwipeBehaviorOnInvoked SwipeBehaviorOnInvoked { get; set; }
    }

    public class SwipeItem : MenuItem, ISwipeItem
    {
        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(SwipeItem), Color.Default);
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(SwipeItem), true);

        public Color BackgroundColor
        {
            get { return (Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }

        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        public event EventHandler<EventArgs> Invoked;

        public void OnInvoked()
        {
            Activate();
            Invoked?.Invoke(this, EventArgs.Empty);
        }
    }

    public class SwipeItemView : ContentView, ISwipeItem
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(SwipeItemView));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(SwipeItemView));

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

        public event EventHandler<EventArgs> Invoked;

        public void OnInvoked()
        {
            if (Command?.CanExecute(CommandParameter) == true)
            {
                Command.Execute(CommandParameter);
            }
            Invoked?.Invoke(this, EventArgs.Empty);
        }
    }

    // Swipe items are logical children of the SwipeView (after its Content), so they share its BindingContext.
    public class SwipeView : ContentView
    {
        SwipeItems _left, _right, _top, _bottom;

        public SwipeItems LeftItems
        {
            get { return _left ?? (LeftItems = new SwipeItems()); }
            set { SetItems(ref _left, value); }
        }

        public SwipeItems RightItems
        {
            get { return _right ?? (RightItems = new SwipeItems()); }
            set { SetItems(ref _right, value); }
        }

        public SwipeItems TopItems
        {
            get { return _top ?? (TopItems = new SwipeItems()); }
            set { SetItems(ref _top, value); }
        }

        public SwipeItems BottomItems
        {
            get { return _bottom ?? (BottomItems = new SwipeItems()); }
            set { SetItems(ref _bottom, value); }
        }

        void SetItems(ref SwipeItems field, SwipeItems value)
        {
            if (field != null)
            {
                foreach (var item in field.OfType<Element>())
                {
                    RemoveLogicalChild(item);
                }
            }
            field = value;
            if (value != null)
            {
                foreach (var item in value.OfType<Element>())
                {
                    AddLogicalChild(item);
                }
                value.CollectionChanged += (s, e) => SyncChildren(this, e);
            }
        }

        /// <summary>
        /// This does nothing here, so no swipe items open; in Xamarin.Forms it opens the items on
        /// the given side.
        /// </summary>
        public void Open(OpenSwipeItem openSwipeItem)
        {
        }

        /// <summary>
        /// This does nothing here; in Xamarin.Forms it closes any open swipe items.
        /// </summary>
        public void Close()
        {
        }
    }

    public enum OpenSwipeItem
    {
        LeftItems, TopItems, RightItems, BottomItems
    }
}
