/*
 * An observable list tagged with a Key and exposed as IGrouping, so a grouped list can show it as
 * one section; constructor items go straight into Items without raising events.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace AppShopingCart
{
    public class GroupingCollection<K, T> : ObservableCollection<T>, IGrouping<K, T>
	{
		public K Key { get; private set; }

		public GroupingCollection(K key, IEnumerable<T> items)
		{
			Key = key;
			foreach (var item in items)
				Items.Add(item);
		}
	}
}
