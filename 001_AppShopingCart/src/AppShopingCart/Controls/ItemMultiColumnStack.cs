// A grid that shows ItemSource through ItemTemplate in Columns columns and raises Clicked with the tapped item.
using System;
using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace AppShopingCart.Controls
{
    public class ItemSelectedEventArgs : EventArgs
    {
        public object ItemSelected { get; set; }
    }

    /// <summary>
    /// Lays items out row by row: every change to ItemSource, ItemTemplate, Columns or the
    /// collection's contents rebuilds all child views from scratch.
    /// </summary>
    public class ItemMultiColumnStack : Grid
    {
        public static readonly BindableProperty ItemSourceProperty = BindableProperty.Create(nameof(ItemSource), typeof(IEnumerable),
            typeof(ItemMultiColumnStack), null, propertyChanged: OnItemSourceChanged);

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate),
            typeof(ItemMultiColumnStack), null, propertyChanged: (b, o, n) => ((ItemMultiColumnStack)b).Build());

        /// <summary>
        /// Defaults to 3 columns; Build treats 0 or a negative value as 1.
        /// </summary>
        public static readonly BindableProperty ColumnsProperty = BindableProperty.Create(nameof(Columns), typeof(int),
            typeof(ItemMultiColumnStack), 3, propertyChanged: (b, o, n) => ((ItemMultiColumnStack)b).Build());

        public event EventHandler<ItemSelectedEventArgs> Clicked;

        public IEnumerable ItemSource
        {
            get => (IEnumerable)GetValue(ItemSourceProperty);
            set => SetValue(ItemSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public int Columns
        {
            get => (int)GetValue(ColumnsProperty);
            set => SetValue(ColumnsProperty, value);
        }

        static void OnItemSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var stack = (ItemMultiColumnStack)bindable;
            // Moves the CollectionChanged subscription from the old collection to the new one, so
            // a replaced collection no longer rebuilds this grid.
            if (oldValue is INotifyCollectionChanged oldItems)
                oldItems.CollectionChanged -= stack.OnCollectionChanged;
            if (newValue is INotifyCollectionChanged newItems)
                newItems.CollectionChanged += stack.OnCollectionChanged;
            stack.Build();
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Build();

        void Build()
        {
            // Clearing children and columns first drops the views and tap handlers of the previous
            // build.
            Children.Clear();
            ColumnDefinitions.Clear();
            int columns = Math.Max(1, Columns);
            for (int c = 0; c < columns; c++)
                ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            // Columns are defined even when there is nothing to show.
            if (ItemSource == null || ItemTemplate == null)
                return;
            int index = 0;
            foreach (var item in ItemSource)
            {
                // A DataTemplateSelector picks a template per item; otherwise the one template is
                // used for all items.
                var content = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this).CreateContent() : ItemTemplate.CreateContent();
                // A template may produce a View or a ViewCell, whose View is used; other content
                // is skipped without taking a grid slot.
                var view = content as View ?? (content as ViewCell)?.View;
                if (view == null)
                    continue;
                view.BindingContext = item;
                var tap = new TapGestureRecognizer();
                // Each tap handler captures its own item, which Clicked passes on.
                tap.Tapped += (s, e) => Clicked?.Invoke(this, new ItemSelectedEventArgs { ItemSelected = item });
                view.GestureRecognizers.Add(tap);
                // Position comes from the count of placed items: with 3 columns, the fifth placed
                // item (index 4) goes to column 1, row 1.
                Children.Add(view, index % columns, index / columns);
                index++;
            }
        }
    }
}
