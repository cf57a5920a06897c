/*
 * An ObservableCollection that can take many items while sending one notification. AddRange writes
 * straight into the inner Items list, so no per-item events fire, and then raises a single batch
 * of change events. Reset reuses AddRange after clearing.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Specialized;

namespace AppShopingCart
{
    public sealed class CustomObservableCollection<T> : ObservableCollection<T>
    {
        public CustomObservableCollection()
        {
        }

        public CustomObservableCollection(IEnumerable<T> items) : base(items)
        {
        }

        public void AddRange(IEnumerable<T> items)
        {
            // A null sequence is ignored, but an empty one still raises every event below.
            if (items == null)
                return;
            
            foreach (var item in items)
            {
                // Adding through Items skips ObservableCollection's per-item notifications. For
                // example, adding 3 items to a list of 2 gives one Reset instead of 3 Add events,
                // and Count goes from 2 to 5.
                Items.Add(item);
            }

            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            // Reset tells bound views to reread the whole list, since no per-item events were
            // sent.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }


        public void Reset(IEnumerable<T> items)
        {
            Items.Clear();
            AddRange(items);
        }
    }
}
