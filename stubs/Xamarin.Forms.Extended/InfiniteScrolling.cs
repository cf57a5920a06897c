// Stand-in for Xamarin.Forms.Extended.InfiniteScrolling (not served here): a collection that loads its next page
// through the view model's OnLoadMore, and the ListView behavior that asks for it when the list is scrolled to
// its end. A phone scrolls; the screen calls InfiniteScrollBehavior.ScrolledToEnd() instead.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Xamarin.Forms.Extended
{
    public interface IInfiniteScrollLoader
    {
        bool CanLoadMore { get; }

        Task LoadMoreAsync();
    }

    public class InfiniteScrollCollection<T> : ObservableCollection<T>, IInfiniteScrollLoader
    {
        bool _isLoadingMore;

        public InfiniteScrollCollection()
        {
        }

        public InfiniteScrollCollection(IEnumerable<T> items) : base(items)
        {
        }

        public Func<Task<IEnumerable<T>>> OnLoadMore { get; set; }

        public Func<bool> OnCanLoadMore { get; set; }

        public bool CanLoadMore => OnCanLoadMore?.Invoke() ?? true;

        public bool IsLoadingMore
        {
            get => _isLoadingMore;
            private set
            {
                _isLoadingMore = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsLoadingMore)));
            }
        }

        public void AddRange(IEnumerable<T> items)
        {
            CheckReentrancy();
            foreach (var item in items)
            {
                Items.Add(item);
            }
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        // Loads the next page: asks OnCanLoadMore, awaits OnLoadMore and adds what it returns.
        public async Task LoadMoreAsync()
        {
            if (IsLoadingMore || OnLoadMore == null || !CanLoadMore)
            {
                return;
            }
            IsLoadingMore = true;
            try
            {
                var items = await OnLoadMore();
                if (items != null)
                {
                    AddRange(items);
                }
            }
            finally
            {
                IsLoadingMore = false;
            }
        }
    }

    public class InfiniteScrollBehavior : Behavior<ListView>
    {
        // Bound to the view model's busy flag: no page is asked for while it is true.
        public static readonly BindableProperty IsLoadingMoreProperty =
            BindableProperty.Create(nameof(IsLoadingMore), typeof(bool), typeof(InfiniteScrollBehavior), false);

        ListView _listView;

        public bool IsLoadingMore
        {
            get => (bool)GetValue(IsLoadingMoreProperty);
            set => SetValue(IsLoadingMoreProperty, value);
        }

        // The screen calls this when the user scrolls the list to its last item.
        public Task ScrolledToEnd()
        {
            if (IsLoadingMore || !(_listView?.ItemsSource is IInfiniteScrollLoader loader) || !loader.CanLoadMore)
            {
                return Task.CompletedTask;
            }
            return loader.LoadMoreAsync();
        }

        protected override void OnAttachedTo(ListView bindable)
        {
            base.OnAttachedTo(bindable);
            _listView = bindable;
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnListViewBindingContextChanged;
        }

        protected override void OnDetachingFrom(ListView bindable)
        {
            bindable.BindingContextChanged -= OnListViewBindingContextChanged;
            _listView = null;
            base.OnDetachingFrom(bindable);
        }

        void OnListViewBindingContextChanged(object sender, EventArgs e)
        {
            BindingContext = _listView?.BindingContext;
        }
    }
}
