/*
 * Clears a ListView's selection as soon as an item is selected, so no row stays highlighted.
 */
using Xamarin.Forms;

namespace AppShopingCart.Behaviors
{
    public class ListUnSelectedItemBehavior : Behavior<ListView>
    {
        protected override void OnAttachedTo(ListView bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.ItemSelected += Bindable_ItemSelected;
        }

        protected override void OnDetachingFrom(ListView bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.ItemSelected -= Bindable_ItemSelected;
        }

        /// <summary>
        /// The sender is cast rather than kept from attach time, so the handler works for whichever
        /// ListView raised the event.
        /// </summary>
        void Bindable_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            ((ListView)sender).SelectedItem = null;
        }
    }
}
