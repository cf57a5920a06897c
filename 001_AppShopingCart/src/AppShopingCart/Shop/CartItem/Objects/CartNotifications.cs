/*
 * Holds four cart warning flags, and the Fody Reactive attribute turns each setter into a change
 * notification for observers.
 */
using ReactiveUI.Fody.Helpers;

namespace AppShopingCart.Shop
{
    public class CartNotifications : ReactiveUI.ReactiveObject
    {
        [Reactive] public bool HasProductsOutOfZone { get; set; }

        [Reactive] public bool HasDifferentDates { get; set; }

        [Reactive] public bool DidProductsChange { get; set; }

        [Reactive] public bool IsCartUnderTheMinimunAmount { get; set; }
    }
}
