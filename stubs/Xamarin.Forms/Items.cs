// Stand-in for Xamarin.Forms (not served here): the object model the app runs on; no renderer.
// Templates and items controls: each item gets its template's content with the item as BindingContext (ItemViews),
// rebuilt as ItemsSource changes; NotifyItemTapped does what a tap on an item does on a phone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public class ElementTemplate
    {
        // Builds the template's content (set by the constructors or by the XAML loader).
        public Func<object> LoadTemplate { get; set; }

        public object CreateContent()
        {
            if (LoadTemplate == null)
            {
                throw new InvalidOperationException("LoadTemplate should not be null");
            }
            return LoadTemplate();
        }
    }

    public class DataTemplate : ElementTemplate
    {
        readonly Dictionary<BindableProperty, BindingBase> _bindings = new Dictionary<BindableProperty, BindingBase>();
        readonly Dictionary<BindableProperty, object> _values = new Dictionary<BindableProperty, object>();

        public DataTemplate()
        {
        }

        public DataTemplate(Func<object> loadTemplate)
        {
            LoadTemplate = loadTemplate ?? throw new ArgumentNullException(nameof(loadTemplate));
        }

        /// <summary>
        /// A null type is not checked here, so the failure only comes when content is first
        /// created; Xamarin.Forms throws ArgumentNullException in the constructor.
        /// </summary>
        public DataTemplate(Type type)
        {
            LoadTemplate = () => Activator.CreateInstance(type);
        }

        public IDictionary<BindableProperty, BindingBase> Bindings => _bindings;
        public IDictionary<BindableProperty, object> Values => _values;

        public void SetBinding(BindableProperty property, BindingBase binding)
        {
            _values.Remove(property);
            _bindings[property] = binding;
        }

        public void SetValue(BindableProperty property, object value)
        {
            _bindings.Remove(property);
            _values[property] = value;
        }

        // The content for one item: the template's content with values and bindings set on it.
        internal object CreateFor()
        {
            var content = CreateContent();
            if (content is BindableObject b)
            {
                foreach (var pair in _values)
                {
                    b.SetValue(pair.Key, pair.Value);
                }
                foreach (var pair in _bindings)
                {
                    b.SetBinding(pair.Key, pair.Value);
                }
            }
            return content;
        }
    }

    public abstract class DataTemplateSelector : DataTemplate
    {
        protected abstract DataTemplate OnSelectTemplate(object item, BindableObject container);

        public DataTemplate SelectTemplate(object item, BindableObject container)
        {
            var template = OnSelectTemplate(item, container);
            if (template is DataTemplateSelector)
            {
                throw new NotSupportedException("DataTemplateSelector.OnSelectTemplate must not return another DataTemplateSelector");
            }
            return template;
        }
    }

    public static class DataTemplateExtensions
    {
        public static DataTemplate SelectDataTemplate(this DataTemplate self, object item, BindableObject container)
        {
            return self is DataTemplateSelector selector ? selector.SelectTemplate(item, container) : self;
        }

        // The template's content for one item, with the item as BindingContext; a Label with the item's text when there is no template.
        internal static object CreateItemContent(this DataTemplate template, object item, BindableObject container)
        {
            var selected = template?.SelectDataTemplate(item, container);
            var content = selected?.CreateFor() ?? new Label { Text = item?.ToString() };
            if (content is BindableObject b)
            {
                b.BindingContext = item;
            }
            return content;
        }
    }

    public abstract class Cell : Element
    {
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(Cell), true);

        ObservableCollection<MenuItem> _contextActions;

        public bool IsEnabled
        {
            get { return (bool)GetValue(IsEnabledProperty); }
            set { SetValue(IsEnabledProperty, value); }
        }

        public double Height { get; set; } = -1;
        /// <summary>
        /// Always the cell's own Height, which defaults to -1, in this stub. In Xamarin.Forms the
        /// value depends on the parent ListView or TableView, which gives its RowHeight unless rows
        /// are uneven and Height is positive.
        /// </summary>
        public double RenderHeight => Height;

        // Stand-in addition: true for a ListView group header cell.
        public bool IsGroupHeader { get; internal set; }

        public IList<MenuItem> ContextActions
        {
            get
            {
                if (_contextActions == null)
                {
                    _contextActions = new ObservableCollection<MenuItem>();
                    _contextActions.CollectionChanged += (s, e) =>
                    {
                        foreach (var item in e.NewItems?.OfType<MenuItem>() ?? Enumerable.Empty<MenuItem>())
                        {
                            SetInheritedBindingContext(item, BindingContext);
                        }
                    };
                }
                return _contextActions;
            }
        }

        public bool HasContextActions => _contextActions?.Count > 0;

        public event EventHandler Appearing;
        /// <summary>
        /// Nothing in this stub raises Disappearing, since only SendAppearing exists. In
        /// Xamarin.Forms the platform raises it when a cell leaves the screen.
        /// </summary>
        public event EventHandler Disappearing;
        public event EventHandler Tapped;

        protected virtual void OnAppearing()
        {
            Appearing?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnDisappearing()
        {
            Disappearing?.Invoke(this, EventArgs.Empty);
        }

        protected internal virtual void OnTapped()
        {
            Tapped?.Invoke(this, EventArgs.Empty);
        }

        internal void SendAppearing()
        {
            OnAppearing();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var item in _contextActions ?? Enumerable.Empty<MenuItem>())
            {
                SetInheritedBindingContext(item, BindingContext);
            }
        }

        /// <summary>
        /// Does nothing in this stub. In Xamarin.Forms it asks the owning list to measure the cell
        /// again when rows are uneven.
        /// </summary>
        public void ForceUpdateSize()
        {
        }
    }

    [ContentProperty("View")]
    public class ViewCell : Cell
    {
        View _view;

        public View View
        {
            get { return _view; }
            set
            {
                if (_view == value)
                {
                    return;
                }
                OnPropertyChanging();
                ReplaceLogicalChild(_view, value);
                _view = value;
                OnPropertyChanged();
            }
        }
    }

    public class TextCell : Cell
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TextCell));
        public static readonly BindableProperty DetailProperty = BindableProperty.Create(nameof(Detail), typeof(string), typeof(TextCell));
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TextCell), Color.Default);
        public static readonly BindableProperty DetailColorProperty = BindableProperty.Create(nameof(DetailColor), typeof(Color), typeof(TextCell), Color.Default);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TextCell));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(TextCell));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public string Detail
        {
            get { return (string)GetValue(DetailProperty); }
            set { SetValue(DetailProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        public Color DetailColor
        {
            get { return (Color)GetValue(DetailColorProperty); }
            set { SetValue(DetailColorProperty, value); }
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

        protected internal override void OnTapped()
        {
            base.OnTapped();
            if (IsEnabled && Command?.CanExecute(CommandParameter) == true)
            {
                Command.Execute(CommandParameter);
            }
        }
    }

    public class ImageCell : TextCell
    {
        public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(ImageCell));

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }
    }

    // Follows an ItemsSource (and, when grouped, each group) and asks its owner to rebuild on the main queue.
    internal sealed class ItemsWatcher
    {
        readonly Action _rebuild;
        readonly List<INotifyCollectionChanged> _watched = new List<INotifyCollectionChanged>();
        bool _queued;

        public ItemsWatcher(Action rebuild)
        {
            _rebuild = rebuild;
        }

        public void Watch(IEnumerable source, bool grouped)
        {
            foreach (var w in _watched)
            {
                w.CollectionChanged -= OnChanged;
            }
            _watched.Clear();
            Add(source);
            if (grouped && source != null)
            {
                foreach (var group in source)
                {
                    Add(group as IEnumerable);
                }
            }
        }

        void Add(IEnumerable source)
        {
            if (source is INotifyCollectionChanged ncc)
            {
                ncc.CollectionChanged += OnChanged;
                _watched.Add(ncc);
            }
        }

        void OnChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!Device.IsInvokeRequired)
            {
                _rebuild();
                return;
            }
            lock (this)
            {
                if (_queued)
                {
                    return;
                }
                _queued = true;
            }
            Device.BeginInvokeOnMainThread(() =>
            {
                lock (this)
                {
                    _queued = false;
                }
                _rebuild();
            });
        }

        // Snapshot of a sequence (tolerates a collection changed by another thread meanwhile).
        public static List<object> Items(IEnumerable source)
        {
            if (source == null || source is string)
            {
                return new List<object>();
            }
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    return source.Cast<object>().ToList();
                }
                catch (InvalidOperationException) when (attempt < 3)
                {
                }
            }
        }
    }

    // Reuses the view made for an item when the items are rebuilt.
    internal sealed class ViewCache<T> where T : class
    {
        Dictionary<object, Queue<T>> _byItem = new Dictionary<object, Queue<T>>(ReferenceEqualityComparer.Instance);
        Dictionary<object, Queue<T>> _next = new Dictionary<object, Queue<T>>(ReferenceEqualityComparer.Instance);

        public T Get(object item, Func<T> create, out bool created)
        {
            created = false;
            T view;
            if (item != null && _byItem.TryGetValue(item, out var queue) && queue.Count > 0)
            {
                view = queue.Dequeue();
            }
            else
            {
                view = create();
                created = true;
            }
            if (item != null)
            {
                if (!_next.TryGetValue(item, out var nextQueue))
                {
                    _next[item] = nextQueue = new Queue<T>();
                }
                nextQueue.Enqueue(view);
            }
            return view;
        }

        public void Commit()
        {
            _byItem = _next;
            _next = new Dictionary<object, Queue<T>>(ReferenceEqualityComparer.Instance);
        }

        // Forgets the views (the template changed).
        public void Clear()
        {
            _byItem.Clear();
        }
    }

    public abstract class ItemsView<TVisual> : View where TVisual : BindableObject
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ItemsView<TVisual>),
            propertyChanged: (b, o, n) => ((ItemsView<TVisual>)b).OnItemsSourceChanged());
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ItemsView<TVisual>),
            propertyChanged: (b, o, n) => ((ItemsView<TVisual>)b).OnItemTemplateChanged());

        internal ItemsView()
        {
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        internal abstract void OnItemsSourceChanged();

        internal abstract void OnItemTemplateChanged();
    }

    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(object selectedItem, int selectedItemIndex)
        {
            SelectedItem = selectedItem;
            SelectedItemIndex = selectedItemIndex;
        }

        public object SelectedItem { get; }
        public int SelectedItemIndex { get; }
    }

    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object group, object item, int itemIndex)
        {
            Group = group;
            Item = item;
            ItemIndex = itemIndex;
        }

        public object Group { get; }
        public object Item { get; }
        public int ItemIndex { get; }
    }

    public sealed class ItemVisibilityEventArgs : EventArgs
    {
        public ItemVisibilityEventArgs(object item, int itemIndex)
        {
            Item = item;
            ItemIndex = itemIndex;
        }

        public object Item { get; }
        public int ItemIndex { get; }
    }

    // ItemViews: one Cell per item (and per group header when grouped), its BindingContext the item.
    // Logical children: the header view, the cells, the footer view, in screen order.
    public class ListView : ItemsView<Cell>
    {
        public static readonly BindableProperty HasUnevenRowsProperty = BindableProperty.Create(nameof(HasUnevenRows), typeof(bool), typeof(ListView), false);
        public static readonly BindableProperty RowHeightProperty = BindableProperty.Create(nameof(RowHeight), typeof(int), typeof(ListView), -1);
        public static readonly BindableProperty SeparatorVisibilityProperty = BindableProperty.Create(nameof(SeparatorVisibility), typeof(SeparatorVisibility), typeof(ListView), SeparatorVisibility.Default);
        public static readonly BindableProperty SeparatorColorProperty = BindableProperty.Create(nameof(SeparatorColor), typeof(Color), typeof(ListView), Color.Default);
        public static readonly BindableProperty IsGroupingEnabledProperty = BindableProperty.Create(nameof(IsGroupingEnabled), typeof(bool), typeof(ListView), false,
            propertyChanged: (b, o, n) => ((ListView)b).OnItemsSourceChanged());
        public static readonly BindableProperty GroupHeaderTemplateProperty = BindableProperty.Create(nameof(GroupHeaderTemplate), typeof(DataTemplate), typeof(ListView),
            propertyChanged: (b, o, n) => ((ListView)b).OnItemTemplateChanged());
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(object), typeof(ListView),
            propertyChanged: (b, o, n) => ((ListView)b).Rebuild());
        public static readonly BindableProperty HeaderTemplateProperty = BindableProperty.Create(nameof(HeaderTemplate), typeof(DataTemplate), typeof(ListView),
            propertyChanged: (b, o, n) => ((ListView)b).Rebuild());
        public static readonly BindableProperty FooterProperty = BindableProperty.Create(nameof(Footer), typeof(object), typeof(ListView),
            propertyChanged: (b, o, n) => ((ListView)b).Rebuild());
        public static readonly BindableProperty FooterTemplateProperty = BindableProperty.Create(nameof(FooterTemplate), typeof(DataTemplate), typeof(ListView),
            propertyChanged: (b, o, n) => ((ListView)b).Rebuild());
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(ListView), null, BindingMode.OneWayToSource,
            propertyChanged: (b, o, n) => ((ListView)b).OnSelectedItemChanged(n));
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(ListViewSelectionMode), typeof(ListView), ListViewSelectionMode.Single);
        public static readonly BindableProperty IsPullToRefreshEnabledProperty = BindableProperty.Create(nameof(IsPullToRefreshEnabled), typeof(bool), typeof(ListView), false);
        public static readonly BindableProperty IsRefreshingProperty = BindableProperty.Create(nameof(IsRefreshing), typeof(bool), typeof(ListView), false, BindingMode.TwoWay);
        public static readonly BindableProperty RefreshCommandProperty = BindableProperty.Create(nameof(RefreshCommand), typeof(ICommand), typeof(ListView));
        public static readonly BindableProperty RefreshControlColorProperty = BindableProperty.Create(nameof(RefreshControlColor), typeof(Color), typeof(ListView), Color.Default);
        public static readonly BindableProperty HorizontalScrollBarVisibilityProperty = BindableProperty.Create(nameof(HorizontalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(ListView), ScrollBarVisibility.Default);
        public static readonly BindableProperty VerticalScrollBarVisibilityProperty = BindableProperty.Create(nameof(VerticalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(ListView), ScrollBarVisibility.Default);

        readonly ItemsWatcher _watcher;
        readonly ViewCache<Cell> _cells = new ViewCache<Cell>();
        readonly HashSet<object> _appeared = new HashSet<object>(ReferenceEqualityComparer.Instance);
        List<Cell> _itemViews = new List<Cell>();
        Element _headerView, _footerView;
        BindingBase _groupDisplayBinding;

        public ListView()
        {
            _watcher = new ItemsWatcher(Rebuild);
        }

        public ListView(ListViewCachingStrategy cachingStrategy) : this()
        {
            CachingStrategy = cachingStrategy;
        }

        public ListViewCachingStrategy CachingStrategy { get; }

        public bool HasUnevenRows
        {
            get { return (bool)GetValue(HasUnevenRowsProperty); }
            set { SetValue(HasUnevenRowsProperty, value); }
        }

        public int RowHeight
        {
            get { return (int)GetValue(RowHeightProperty); }
            set { SetValue(RowHeightProperty, value); }
        }

        public SeparatorVisibility SeparatorVisibility
        {
            get { return (SeparatorVisibility)GetValue(SeparatorVisibilityProperty); }
            set { SetValue(SeparatorVisibilityProperty, value); }
        }

        public Color SeparatorColor
        {
            get { return (Color)GetValue(SeparatorColorProperty); }
            set { SetValue(SeparatorColorProperty, value); }
        }

        public bool IsGroupingEnabled
        {
            get { return (bool)GetValue(IsGroupingEnabledProperty); }
            set { SetValue(IsGroupingEnabledProperty, value); }
        }

        public DataTemplate GroupHeaderTemplate
        {
            get { return (DataTemplate)GetValue(GroupHeaderTemplateProperty); }
            set { SetValue(GroupHeaderTemplateProperty, value); }
        }

        public BindingBase GroupDisplayBinding
        {
            get { return _groupDisplayBinding; }
            set
            {
                _groupDisplayBinding = value;
                Rebuild();
            }
        }

        public BindingBase GroupShortNameBinding { get; set; }

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)GetValue(HeaderTemplateProperty); }
            set { SetValue(HeaderTemplateProperty, value); }
        }

        public object Footer
        {
            get { return GetValue(FooterProperty); }
            set { SetValue(FooterProperty, value); }
        }

        public DataTemplate FooterTemplate
        {
            get { return (DataTemplate)GetValue(FooterTemplateProperty); }
            set { SetValue(FooterTemplateProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public ListViewSelectionMode SelectionMode
        {
            get { return (ListViewSelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        public bool IsPullToRefreshEnabled
        {
            get { return (bool)GetValue(IsPullToRefreshEnabledProperty); }
            set { SetValue(IsPullToRefreshEnabledProperty, value); }
        }

        public bool IsRefreshing
        {
            get { return (bool)GetValue(IsRefreshingProperty); }
            set { SetValue(IsRefreshingProperty, value); }
        }

        public ICommand RefreshCommand
        {
            get { return (ICommand)GetValue(RefreshCommandProperty); }
            set { SetValue(RefreshCommandProperty, value); }
        }

        public Color RefreshControlColor
        {
            get { return (Color)GetValue(RefreshControlColorProperty); }
            set { SetValue(RefreshControlColorProperty, value); }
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

        // The cells on the screen, in order (group header cells have IsGroupHeader).
        public IReadOnlyList<Cell> ItemViews => _itemViews;

        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;
        public event EventHandler<ItemTappedEventArgs> ItemTapped;
        public event EventHandler<ItemVisibilityEventArgs> ItemAppearing;
        /// <summary>
        /// ItemDisappearing is never raised in this stub. In Xamarin.Forms it is raised as rows
        /// leave the screen.
        /// </summary>
        public event EventHandler<ItemVisibilityEventArgs> ItemDisappearing;
        public event EventHandler Refreshing;
        public event EventHandler<ScrolledEventArgs> Scrolled;

        internal override void OnItemsSourceChanged()
        {
            _watcher.Watch(ItemsSource, IsGroupingEnabled);
            Rebuild();
        }

        internal override void OnItemTemplateChanged()
        {
            _cells.Clear();
            Rebuild();
        }

        Cell MakeCell(DataTemplate template, object item)
        {
            var content = template.CreateItemContent(item, this);
            if (content is Cell cell)
            {
                return cell;
            }
            // Without an ItemTemplate, this path gives a ViewCell holding a Label with the item's
            // text. Xamarin.Forms gives a TextCell with that text instead.
            var viewCell = new ViewCell { View = content as View ?? new Label { Text = content?.ToString() } };
            viewCell.BindingContext = item;
            return viewCell;
        }

        Element MakeDecoration(object value, DataTemplate template)
        {
            if (value == null)
            {
                return null;
            }
            if (value is Element e && template == null)
            {
                return e;
            }
            return template != null ? template.CreateItemContent(value, this) as Element : new Label { Text = value.ToString() };
        }

        internal void Rebuild()
        {
            var cells = new List<Cell>();
            var fresh = new List<(Cell cell, object item, int index)>();
            var groups = IsGroupingEnabled ? ItemsWatcher.Items(ItemsSource) : new List<object> { ItemsSource };
            int index = 0;
            foreach (var group in groups)
            {
                if (IsGroupingEnabled)
                {
                    var header = _cells.Get(group, () =>
                    {
                        var c = GroupHeaderTemplate != null ? MakeCell(GroupHeaderTemplate, group)
                            : new TextCell { Text = (_groupDisplayBinding?.Evaluate(group) ?? group)?.ToString(), BindingContext = group };
                        c.IsGroupHeader = true;
                        return c;
                    }, out _);
                    cells.Add(header);
                }
                foreach (var item in ItemsWatcher.Items(group as IEnumerable))
                {
                    var cell = _cells.Get(item, () => MakeCell(ItemTemplate, item), out var created);
                    cells.Add(cell);
                    if (created || !_appeared.Contains(item))
                    {
                        fresh.Add((cell, item, index));
                    }
                    index++;
                }
            }
            _cells.Commit();
            _itemViews = cells;
            if (!ReferenceEquals(_headerView?.BindingContext, Header) && !ReferenceEquals(_headerView, Header))
            {
                _headerView = MakeDecoration(Header, HeaderTemplate);
            }
            if (!ReferenceEquals(_footerView?.BindingContext, Footer) && !ReferenceEquals(_footerView, Footer))
            {
                _footerView = MakeDecoration(Footer, FooterTemplate);
            }
            var children = new List<Element>();
            if (_headerView != null)
            {
                children.Add(_headerView);
            }
            children.AddRange(cells);
            if (_footerView != null)
            {
                children.Add(_footerView);
            }
            SetLogicalChildren(children);
            foreach (var (cell, item, i) in fresh)
            {
                if (item != null)
                {
                    _appeared.Add(item);
                }
            }
            if (fresh.Count > 0)
            {
                // Items come on the screen once the current work is done, as the renderer would show them.
                Device.BeginInvokeOnMainThread(() =>
                {
                    foreach (var (cell, item, i) in fresh)
                    {
                        if (_itemViews.Contains(cell))
                        {
                            cell.SendAppearing();
                            ItemAppearing?.Invoke(this, new ItemVisibilityEventArgs(item, i));
                        }
                    }
                });
            }
        }

        int IndexOf(object item, out object group)
        {
            group = null;
            int index = 0;
            foreach (var g in IsGroupingEnabled ? ItemsWatcher.Items(ItemsSource) : new List<object> { ItemsSource })
            {
                int inGroup = 0;
                foreach (var i in ItemsWatcher.Items(g as IEnumerable))
                {
                    if (Equals(i, item))
                    {
                        group = IsGroupingEnabled ? g : null;
                        return IsGroupingEnabled ? inGroup : index;
                    }
                    index++;
                    inGroup++;
                }
            }
            return -1;
        }

        void OnSelectedItemChanged(object item)
        {
            ItemSelected?.Invoke(this, new SelectedItemChangedEventArgs(item, item == null ? -1 : IndexOf(item, out _)));
        }

        // A tap on an item's row: selection (ItemSelected when it changes), the cell's Tapped, then ItemTapped.
        public void NotifyItemTapped(object item)
        {
            var cell = _itemViews.FirstOrDefault(c => !c.IsGroupHeader && Equals(c.BindingContext, item));
            if (cell != null && !cell.IsEnabled)
            {
                return;
            }
            if (SelectionMode != ListViewSelectionMode.None)
            {
                SelectedItem = item;
            }
            cell?.OnTapped();
            var index = IndexOf(item, out var group);
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(group, item, index));
        }

        public void BeginRefresh()
        {
            IsRefreshing = true;
            Refreshing?.Invoke(this, EventArgs.Empty);
            if (RefreshCommand?.CanExecute(null) == true)
            {
                RefreshCommand.Execute(null);
            }
        }

        public void EndRefresh()
        {
            IsRefreshing = false;
        }

        /// <summary>
        /// Ignores the item, position and animation and raises Scrolled at once with zero offsets.
        /// In Xamarin.Forms the request goes to the platform view, Scrolled follows the real
        /// scroll, and this overload throws when grouping is enabled.
        /// </summary>
        public void ScrollTo(object item, ScrollToPosition position, bool animated)
        {
            Scrolled?.Invoke(this, new ScrolledEventArgs(0, 0));
        }

        /// <summary>
        /// Does nothing in this stub. In Xamarin.Forms it throws when grouping is not enabled, and
        /// otherwise asks the platform view to scroll to the item in its group.
        /// </summary>
        public void ScrollTo(object item, object group, ScrollToPosition position, bool animated)
        {
        }
    }

    public interface IItemsLayout
    {
    }

    [TypeConverter(typeof(ItemsLayoutTypeConverter))]
    public abstract class ItemsLayout : BindableObject, IItemsLayout
    {
        protected ItemsLayout([Parameter("Orientation")] ItemsLayoutOrientation orientation)
        {
            Orientation = orientation;
        }

        public ItemsLayoutOrientation Orientation { get; }
        public SnapPointsAlignment SnapPointsAlignment { get; set; }
        public SnapPointsType SnapPointsType { get; set; }
    }

    public enum SnapPointsAlignment
    {
        Start, Center, End
    }

    public enum SnapPointsType
    {
        None, Mandatory, MandatorySingle
    }

    public class LinearItemsLayout : ItemsLayout
    {
        public LinearItemsLayout([Parameter("Orientation")] ItemsLayoutOrientation orientation) : base(orientation)
        {
        }

        public static readonly IItemsLayout Vertical = new LinearItemsLayout(ItemsLayoutOrientation.Vertical);
        public static readonly IItemsLayout Horizontal = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal);
        /// <summary>
        /// Both carousel layouts keep the default snap settings here. In Xamarin.Forms they snap
        /// with MandatorySingle, aligned at Center.
        /// </summary>
        public static readonly IItemsLayout CarouselVertical = new LinearItemsLayout(ItemsLayoutOrientation.Vertical);
        public static readonly IItemsLayout CarouselDefault = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal);

        public double ItemSpacing { get; set; }
    }

    public class GridItemsLayout : ItemsLayout
    {
        public GridItemsLayout([Parameter("Orientation")] ItemsLayoutOrientation orientation) : base(orientation)
        {
        }

        public GridItemsLayout(int span, [Parameter("Orientation")] ItemsLayoutOrientation orientation) : base(orientation)
        {
            Span = span;
        }

        /// <summary>
        /// Any value is accepted here. In Xamarin.Forms Span is a bindable property whose
        /// validation rejects values below 1.
        /// </summary>
        public int Span { get; set; } = 1;
        public double HorizontalItemSpacing { get; set; }
        public double VerticalItemSpacing { get; set; }
    }

    public sealed class ItemsLayoutTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var parts = value.Split(',').Select(p => p.Trim()).ToArray();
            switch (parts[0])
            {
                case "HorizontalList": return LinearItemsLayout.Horizontal;
                case "VerticalList": return LinearItemsLayout.Vertical;
                case "HorizontalGrid": return new GridItemsLayout(parts.Length > 1 ? int.Parse(parts[1]) : 1, ItemsLayoutOrientation.Horizontal);
                case "VerticalGrid": return new GridItemsLayout(parts.Length > 1 ? int.Parse(parts[1]) : 1, ItemsLayoutOrientation.Vertical);
                default: throw new InvalidOperationException($"Cannot convert \"{value}\" into IItemsLayout");
            }
        }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(IReadOnlyList<object> previousSelection, IReadOnlyList<object> currentSelection)
        {
            PreviousSelection = previousSelection;
            CurrentSelection = currentSelection;
        }

        public IReadOnlyList<object> PreviousSelection { get; }
        public IReadOnlyList<object> CurrentSelection { get; }
    }

    // CollectionView family. ItemViews: one View per item (template content, item as BindingContext), or the EmptyView when there are none.
    // Logical children: header, item views (or empty view), footer.
    public abstract class ItemsView : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ItemsView),
            propertyChanged: (b, o, n) => ((ItemsView)b).OnItemsSourceChanged());
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ItemsView),
            propertyChanged: (b, o, n) => ((ItemsView)b).OnItemTemplateChanged());
        public static readonly BindableProperty EmptyViewProperty = BindableProperty.Create(nameof(EmptyView), typeof(object), typeof(ItemsView),
            propertyChanged: (b, o, n) => ((ItemsView)b).Rebuild());
        public static readonly BindableProperty EmptyViewTemplateProperty = BindableProperty.Create(nameof(EmptyViewTemplate), typeof(DataTemplate), typeof(ItemsView),
            propertyChanged: (b, o, n) => ((ItemsView)b).Rebuild());
        public static readonly BindableProperty HorizontalScrollBarVisibilityProperty = BindableProperty.Create(nameof(HorizontalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(ItemsView), ScrollBarVisibility.Default);
        public static readonly BindableProperty VerticalScrollBarVisibilityProperty = BindableProperty.Create(nameof(VerticalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(ItemsView), ScrollBarVisibility.Default);
        public static readonly BindableProperty RemainingItemsThresholdProperty = BindableProperty.Create(nameof(RemainingItemsThreshold), typeof(int), typeof(ItemsView), -1);
        public static readonly BindableProperty RemainingItemsThresholdReachedCommandProperty = BindableProperty.Create(nameof(RemainingItemsThresholdReachedCommand), typeof(ICommand), typeof(ItemsView));

        readonly ItemsWatcher _watcher;
        readonly ViewCache<View> _views = new ViewCache<View>();
        List<View> _itemViews = new List<View>();
        Element _emptyView;

        internal ItemsView()
        {
            _watcher = new ItemsWatcher(Rebuild);
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public object EmptyView
        {
            get { return GetValue(EmptyViewProperty); }
            set { SetValue(EmptyViewProperty, value); }
        }

        public DataTemplate EmptyViewTemplate
        {
            get { return (DataTemplate)GetValue(EmptyViewTemplateProperty); }
            set { SetValue(EmptyViewTemplateProperty, value); }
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

        public int RemainingItemsThreshold
        {
            get { return (int)GetValue(RemainingItemsThresholdProperty); }
            set { SetValue(RemainingItemsThresholdProperty, value); }
        }

        public ICommand RemainingItemsThresholdReachedCommand
        {
            get { return (ICommand)GetValue(RemainingItemsThresholdReachedCommandProperty); }
            set { SetValue(RemainingItemsThresholdReachedCommandProperty, value); }
        }

        // The item views on the screen, in order (empty when there are no items).
        public IReadOnlyList<View> ItemViews => _itemViews;

        /// <summary>
        /// Scrolled is never raised in this stub. In Xamarin.Forms the platform view raises it
        /// while the items scroll.
        /// </summary>
        public event EventHandler<ItemsViewScrolledEventArgs> Scrolled;
        public event EventHandler RemainingItemsThresholdReached;

        internal virtual bool Grouped => false;

        internal virtual IEnumerable<Element> Decorations(bool footer)
        {
            return Enumerable.Empty<Element>();
        }

        internal virtual DataTemplate GroupTemplate => null;

        void OnItemsSourceChanged()
        {
            _watcher.Watch(ItemsSource, Grouped);
            Rebuild();
        }

        internal void OnItemTemplateChanged()
        {
            _views.Clear();
            Rebuild();
        }

        internal void Rebuild()
        {
            var views = new List<View>();
            var groupViews = new List<View>();
            foreach (var group in Grouped ? ItemsWatcher.Items(ItemsSource) : new List<object> { ItemsSource })
            {
                if (Grouped && GroupTemplate != null)
                {
                    groupViews.Add(_views.Get(group, () => GroupTemplate.CreateItemContent(group, this) as View, out _));
                }
                foreach (var item in ItemsWatcher.Items(group as IEnumerable))
                {
                    views.Add(_views.Get(item, () => AsView(ItemTemplate.CreateItemContent(item, this), item), out _));
                }
            }
            _views.Commit();
            _itemViews = views;
            var children = new List<Element>(Decorations(false));
            if (views.Count == 0)
            {
                if (_emptyView == null || (!ReferenceEquals(_emptyView, EmptyView) && !ReferenceEquals(_emptyView.BindingContext, EmptyView)))
                {
                    _emptyView = EmptyView == null ? null : EmptyView is View v && EmptyViewTemplate == null ? v : AsView(EmptyViewTemplate.CreateItemContent(EmptyView, this), EmptyView);
                }
                if (_emptyView != null)
                {
                    children.Add(_emptyView);
                }
            }
            children.AddRange(groupViews.Where(g => g != null));
            children.AddRange(views);
            children.AddRange(Decorations(true));
            SetLogicalChildren(children.Where(c => c != null).ToList());
            OnItemViewsChanged();
        }

        static View AsView(object content, object item)
        {
            var view = content as View ?? (content as ViewCell)?.View ?? new Label { Text = content?.ToString() };
            view.BindingContext = item;
            return view;
        }

        internal virtual void OnItemViewsChanged()
        {
        }

        /// <summary>
        /// Both ScrollTo overloads do nothing in this stub and raise no event. In Xamarin.Forms
        /// they send a scroll request to the platform view.
        /// </summary>
        public void ScrollTo(int index, int groupIndex = -1, ScrollToPosition position = ScrollToPosition.MakeVisible, bool animate = true)
        {
        }

        public void ScrollTo(object item, object group = null, ScrollToPosition position = ScrollToPosition.MakeVisible, bool animate = true)
        {
        }

        public void SendRemainingItemsThresholdReached()
        {
            RemainingItemsThresholdReached?.Invoke(this, EventArgs.Empty);
            if (RemainingItemsThresholdReachedCommand?.CanExecute(null) == true)
            {
                RemainingItemsThresholdReachedCommand.Execute(null);
            }
        }
    }

    public class ItemsViewScrolledEventArgs : EventArgs
    {
        public int FirstVisibleItemIndex { get; set; }
        public int LastVisibleItemIndex { get; set; }
    }

    public class StructuredItemsView : ItemsView
    {
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(object), typeof(StructuredItemsView),
            propertyChanged: (b, o, n) => ((ItemsView)b).Rebuild());
        public static readonly BindableProperty HeaderTemplateProperty = BindableProperty.Create(nameof(HeaderTemplate), typeof(DataTemplate), typeof(StructuredItemsView),
            propertyChanged: (b, o, n) => ((ItemsView)b).Rebuild());
        public static readonly BindableProperty FooterProperty = BindableProperty.Create(nameof(Footer), typeof(object), typeof(StructuredItemsView),
            propertyChanged: (b, o, n) => ((ItemsView)b).Rebuild());
        public static readonly BindableProperty FooterTemplateProperty = BindableProperty.Create(nameof(FooterTemplate), typeof(DataTemplate), typeof(StructuredItemsView),
            propertyChanged: (b, o, n) => ((ItemsView)b).Rebuild());
        public static readonly BindableProperty ItemsLayoutProperty = BindableProperty.Create(nameof(ItemsLayout), typeof(IItemsLayout), typeof(StructuredItemsView), LinearItemsLayout.Vertical);
        public static readonly BindableProperty ItemSizingStrategyProperty = BindableProperty.Create(nameof(ItemSizingStrategy), typeof(ItemSizingStrategy), typeof(StructuredItemsView), ItemSizingStrategy.MeasureAllItems);

        Element _header, _footer;

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)GetValue(HeaderTemplateProperty); }
            set { SetValue(HeaderTemplateProperty, value); }
        }

        public object Footer
        {
            get { return GetValue(FooterProperty); }
            set { SetValue(FooterProperty, value); }
        }

        public DataTemplate FooterTemplate
        {
            get { return (DataTemplate)GetValue(FooterTemplateProperty); }
            set { SetValue(FooterTemplateProperty, value); }
        }

        [TypeConverter(typeof(ItemsLayoutTypeConverter))]
        public IItemsLayout ItemsLayout
        {
            get { return (IItemsLayout)GetValue(ItemsLayoutProperty); }
            set { SetValue(ItemsLayoutProperty, value); }
        }

        public ItemSizingStrategy ItemSizingStrategy
        {
            get { return (ItemSizingStrategy)GetValue(ItemSizingStrategyProperty); }
            set { SetValue(ItemSizingStrategyProperty, value); }
        }

        internal override IEnumerable<Element> Decorations(bool footer)
        {
            var value = footer ? Footer : Header;
            var template = footer ? FooterTemplate : HeaderTemplate;
            var current = footer ? _footer : _header;
            if (value == null)
            {
                current = null;
            }
            else if (!ReferenceEquals(current, value) && !ReferenceEquals(current?.BindingContext, value))
            {
                current = value is Element e && template == null ? e : template != null ? template.CreateItemContent(value, this) as Element : new Label { Text = value.ToString() };
            }
            if (footer)
            {
                _footer = current;
            }
            else
            {
                _header = current;
            }
            return current == null ? Enumerable.Empty<Element>() : new[] { current };
        }
    }

    public class SelectableItemsView : StructuredItemsView
    {
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(SelectableItemsView), SelectionMode.None);
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SelectableItemsView), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SelectableItemsView)b).OnSelectionChanged(o == null ? new object[0] : new[] { o }, n == null ? new object[0] : new[] { n }));
        public static readonly BindableProperty SelectedItemsProperty = BindableProperty.Create(nameof(SelectedItems), typeof(IList<object>), typeof(SelectableItemsView), null, BindingMode.OneWay,
            defaultValueCreator: b => new ObservableCollection<object>());
        public static readonly BindableProperty SelectionChangedCommandProperty = BindableProperty.Create(nameof(SelectionChangedCommand), typeof(ICommand), typeof(SelectableItemsView));
        public static readonly BindableProperty SelectionChangedCommandParameterProperty = BindableProperty.Create(nameof(SelectionChangedCommandParameter), typeof(object), typeof(SelectableItemsView));

        public SelectionMode SelectionMode
        {
            get { return (SelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public IList<object> SelectedItems
        {
            get { return (IList<object>)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        public ICommand SelectionChangedCommand
        {
            get { return (ICommand)GetValue(SelectionChangedCommandProperty); }
            set { SetValue(SelectionChangedCommandProperty, value); }
        }

        public object SelectionChangedCommandParameter
        {
            get { return GetValue(SelectionChangedCommandParameterProperty); }
            set { SetValue(SelectionChangedCommandParameterProperty, value); }
        }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        void OnSelectionChanged(IReadOnlyList<object> previous, IReadOnlyList<object> current)
        {
            UpdateStates();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(previous, current));
            var parameter = SelectionChangedCommandParameter;
            if (SelectionChangedCommand?.CanExecute(parameter) == true)
            {
                SelectionChangedCommand.Execute(parameter);
            }
        }

        internal override void OnItemViewsChanged()
        {
            UpdateStates();
        }

        // Item views go to the "Selected" visual state while their item is selected, else "Normal".
        void UpdateStates()
        {
            var selected = SelectionMode == SelectionMode.Multiple ? SelectedItems.ToList() : new List<object> { SelectedItem };
            foreach (var view in ItemViews)
            {
                VisualStateManager.GoToState(view, selected.Any(s => s != null && Equals(s, view.BindingContext)) ? VisualStateManager.CommonStates.Selected : VisualStateManager.CommonStates.Normal);
            }
        }

        // A tap on an item: with SelectionMode Single it becomes SelectedItem, with Multiple it is toggled in SelectedItems.
        public void NotifyItemTapped(object item)
        {
            if (!IsEnabled)
            {
                return;
            }
            if (SelectionMode == SelectionMode.Single)
            {
                SelectedItem = item;
            }
            else if (SelectionMode == SelectionMode.Multiple)
            {
                var previous = SelectedItems.ToList();
                if (!SelectedItems.Remove(item))
                {
                    SelectedItems.Add(item);
                }
                OnSelectionChanged(previous, SelectedItems.ToList());
            }
        }
    }

    public class GroupableItemsView : SelectableItemsView
    {
        public static readonly BindableProperty IsGroupedProperty = BindableProperty.Create(nameof(IsGrouped), typeof(bool), typeof(GroupableItemsView), false,
            propertyChanged: (b, o, n) => ((ItemsView)b).OnItemTemplateChanged());
        public static readonly BindableProperty GroupHeaderTemplateProperty = BindableProperty.Create(nameof(GroupHeaderTemplate), typeof(DataTemplate), typeof(GroupableItemsView),
            propertyChanged: (b, o, n) => ((ItemsView)b).OnItemTemplateChanged());
        /// <summary>
        /// Rebuild never reads this template, so no group footer views appear among the logical
        /// children or ItemViews. Xamarin.Forms shows a footer under each group.
        /// </summary>
        public static readonly BindableProperty GroupFooterTemplateProperty = BindableProperty.Create(nameof(GroupFooterTemplate), typeof(DataTemplate), typeof(GroupableItemsView));

        public bool IsGrouped
        {
            get { return (bool)GetValue(IsGroupedProperty); }
            set { SetValue(IsGroupedProperty, value); }
        }

        public DataTemplate GroupHeaderTemplate
        {
            get { return (DataTemplate)GetValue(GroupHeaderTemplateProperty); }
            set { SetValue(GroupHeaderTemplateProperty, value); }
        }

        public DataTemplate GroupFooterTemplate
        {
            get { return (DataTemplate)GetValue(GroupFooterTemplateProperty); }
            set { SetValue(GroupFooterTemplateProperty, value); }
        }

        internal override bool Grouped => IsGrouped;
        internal override DataTemplate GroupTemplate => GroupHeaderTemplate;
    }

    public class CollectionView : GroupableItemsView
    {
    }

    public class CurrentItemChangedEventArgs : EventArgs
    {
        internal CurrentItemChangedEventArgs(object previousItem, object currentItem)
        {
            PreviousItem = previousItem;
            CurrentItem = currentItem;
        }

        public object PreviousItem { get; }
        public object CurrentItem { get; }
    }

    public class PositionChangedEventArgs : EventArgs
    {
        internal PositionChangedEventArgs(int previousPosition, int currentPosition)
        {
            PreviousPosition = previousPosition;
            CurrentPosition = currentPosition;
        }

        public int PreviousPosition { get; }
        public int CurrentPosition { get; }
    }

    // Position and CurrentItem follow each other; the host swipes by setting Position.
    public class CarouselView : ItemsView
    {
        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(int), typeof(CarouselView), 0, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((CarouselView)b).OnPositionChanged((int)o, (int)n));
        public static readonly BindableProperty CurrentItemProperty = BindableProperty.Create(nameof(CurrentItem), typeof(object), typeof(CarouselView), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((CarouselView)b).OnCurrentItemChanged(o, n));
        public static readonly BindableProperty IndicatorViewProperty = BindableProperty.Create(nameof(IndicatorView), typeof(IndicatorView), typeof(CarouselView),
            propertyChanged: (b, o, n) => ((CarouselView)b).LinkIndicator());
        public static readonly BindableProperty ItemsLayoutProperty = BindableProperty.Create(nameof(ItemsLayout), typeof(LinearItemsLayout), typeof(CarouselView), (LinearItemsLayout)LinearItemsLayout.CarouselDefault);
        public static readonly BindableProperty LoopProperty = BindableProperty.Create(nameof(Loop), typeof(bool), typeof(CarouselView), true);
        public static readonly BindableProperty IsSwipeEnabledProperty = BindableProperty.Create(nameof(IsSwipeEnabled), typeof(bool), typeof(CarouselView), true);
        public static readonly BindableProperty PeekAreaInsetsProperty = BindableProperty.Create(nameof(PeekAreaInsets), typeof(Thickness), typeof(CarouselView), default(Thickness));
        public static readonly BindableProperty CurrentItemChangedCommandProperty = BindableProperty.Create(nameof(CurrentItemChangedCommand), typeof(ICommand), typeof(CarouselView));
        public static readonly BindableProperty PositionChangedCommandProperty = BindableProperty.Create(nameof(PositionChangedCommand), typeof(ICommand), typeof(CarouselView));

        bool _syncing;

        public int Position
        {
            get { return (int)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        public object CurrentItem
        {
            get { return GetValue(CurrentItemProperty); }
            set { SetValue(CurrentItemProperty, value); }
        }

        public IndicatorView IndicatorView
        {
            get { return (IndicatorView)GetValue(IndicatorViewProperty); }
            set { SetValue(IndicatorViewProperty, value); }
        }

        [TypeConverter(typeof(ItemsLayoutTypeConverter))]
        public LinearItemsLayout ItemsLayout
        {
            get { return (LinearItemsLayout)GetValue(ItemsLayoutProperty); }
            set { SetValue(ItemsLayoutProperty, value); }
        }

        public bool Loop
        {
            get { return (bool)GetValue(LoopProperty); }
            set { SetValue(LoopProperty, value); }
        }

        public bool IsSwipeEnabled
        {
            get { return (bool)GetValue(IsSwipeEnabledProperty); }
            set { SetValue(IsSwipeEnabledProperty, value); }
        }

        public Thickness PeekAreaInsets
        {
            get { return (Thickness)GetValue(PeekAreaInsetsProperty); }
            set { SetValue(PeekAreaInsetsProperty, value); }
        }

        public ICommand CurrentItemChangedCommand
        {
            get { return (ICommand)GetValue(CurrentItemChangedCommandProperty); }
            set { SetValue(CurrentItemChangedCommandProperty, value); }
        }

        public ICommand PositionChangedCommand
        {
            get { return (ICommand)GetValue(PositionChangedCommandProperty); }
            set { SetValue(PositionChangedCommandProperty, value); }
        }

        public event EventHandler<CurrentItemChangedEventArgs> CurrentItemChanged;
        public event EventHandler<PositionChangedEventArgs> PositionChanged;

        List<object> Items => ItemsWatcher.Items(ItemsSource);

        internal override void OnItemViewsChanged()
        {
            LinkIndicator();
            var items = Items;
            if (items.Count > 0 && (CurrentItem == null || !items.Contains(CurrentItem)))
            {
                CurrentItem = items[Math.Min(Math.Max(Position, 0), items.Count - 1)];
            }
        }

        void LinkIndicator()
        {
            if (IndicatorView != null)
            {
                IndicatorView.ItemsSource = ItemsSource;
                IndicatorView.Position = Position;
            }
        }

        void OnPositionChanged(int oldValue, int newValue)
        {
            if (IndicatorView != null)
            {
                IndicatorView.Position = newValue;
            }
            if (!_syncing)
            {
                var items = Items;
                _syncing = true;
                CurrentItem = newValue >= 0 && newValue < items.Count ? items[newValue] : null;
                _syncing = false;
            }
            PositionChanged?.Invoke(this, new PositionChangedEventArgs(oldValue, newValue));
            if (PositionChangedCommand?.CanExecute(null) == true)
            {
                PositionChangedCommand.Execute(null);
            }
        }

        void OnCurrentItemChanged(object oldValue, object newValue)
        {
            if (!_syncing)
            {
                _syncing = true;
                Position = Math.Max(0, Items.IndexOf(newValue));
                _syncing = false;
            }
            CurrentItemChanged?.Invoke(this, new CurrentItemChangedEventArgs(oldValue, newValue));
            if (CurrentItemChangedCommand?.CanExecute(null) == true)
            {
                CurrentItemChangedCommand.Execute(null);
            }
        }
    }

    public class IndicatorView : TemplatedView
    {
        /// <summary>
        /// Count is set only when ItemsSource is assigned, so later adds or removes in the
        /// collection leave it unchanged. Xamarin.Forms follows the collection's changes.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(IndicatorView),
            propertyChanged: (b, o, n) => ((IndicatorView)b).Count = ItemsWatcher.Items((IEnumerable)n).Count);
        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(int), typeof(IndicatorView), 0, BindingMode.TwoWay);
        public static readonly BindableProperty CountProperty = BindableProperty.Create(nameof(Count), typeof(int), typeof(IndicatorView), 0);
        public static readonly BindableProperty IndicatorColorProperty = BindableProperty.Create(nameof(IndicatorColor), typeof(Color), typeof(IndicatorView), Color.Default);
        public static readonly BindableProperty SelectedIndicatorColorProperty = BindableProperty.Create(nameof(SelectedIndicatorColor), typeof(Color), typeof(IndicatorView), Color.Default);
        public static readonly BindableProperty IndicatorsShapeProperty = BindableProperty.Create(nameof(IndicatorsShape), typeof(IndicatorShape), typeof(IndicatorView), IndicatorShape.Circle);
        public static readonly BindableProperty IndicatorSizeProperty = BindableProperty.Create(nameof(IndicatorSize), typeof(double), typeof(IndicatorView), 6d);
        public static readonly BindableProperty MaximumVisibleProperty = BindableProperty.Create(nameof(MaximumVisible), typeof(int), typeof(IndicatorView), int.MaxValue);
        public static readonly BindableProperty HideSingleProperty = BindableProperty.Create(nameof(HideSingle), typeof(bool), typeof(IndicatorView), true);

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public int Position
        {
            get { return (int)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        public int Count
        {
            get { return (int)GetValue(CountProperty); }
            set { SetValue(CountProperty, value); }
        }

        public Color IndicatorColor
        {
            get { return (Color)GetValue(IndicatorColorProperty); }
            set { SetValue(IndicatorColorProperty, value); }
        }

        public Color SelectedIndicatorColor
        {
            get { return (Color)GetValue(SelectedIndicatorColorProperty); }
            set { SetValue(SelectedIndicatorColorProperty, value); }
        }

        public IndicatorShape IndicatorsShape
        {
            get { return (IndicatorShape)GetValue(IndicatorsShapeProperty); }
            set { SetValue(IndicatorsShapeProperty, value); }
        }

        public double IndicatorSize
        {
            get { return (double)GetValue(IndicatorSizeProperty); }
            set { SetValue(IndicatorSizeProperty, value); }
        }

        public int MaximumVisible
        {
            get { return (int)GetValue(MaximumVisibleProperty); }
            set { SetValue(MaximumVisibleProperty, value); }
        }

        public bool HideSingle
        {
            get { return (bool)GetValue(HideSingleProperty); }
            set { SetValue(HideSingleProperty, value); }
        }
    }
}
