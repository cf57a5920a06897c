/*
 * Holds one selectable entry's display text, id, selection state and availability; the Reactive
 * attribute makes each property raise change notifications so bound views refresh.
 */
using ReactiveUI.Fody.Helpers;
using AppShopingCart.Resources;
using AppShopingCart.ViewModel;

namespace AppShopingCart.Shop
{
    public class SelectItemObject : BaseObject
    {
        [Reactive]
        public string DisplayName { get; set; }
        [Reactive]
        public string DisplayDesc { get; set; }
        [Reactive]
        public bool IsSelected { get; set; }
        [Reactive]
        public string Id { get; set; }
        [Reactive]
        public bool IsAvailable { get; set; }
        [Reactive]
        public string MsjUnavailable { get; set; }

        public SelectItemObject()
        {
            // New entries start available unless a caller later sets this to false.
            IsAvailable = true;
        }
    }
}
