/*
 * Hides a Label whenever its Text becomes null, empty or whitespace and shows it otherwise. It
 * listens to the label's PropertyChanged event from attach until detach.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace AppShopingCart.Behaviors
{
    public class HideEmptyLabelBehavior : Behavior<Label>
    {
        protected override void OnAttachedTo(Label label)
        {
            base.OnAttachedTo(label);
            label.PropertyChanged += Label_OnPropertyChanged;
        }

        protected override void OnDetachingFrom(Label label)
        {
            base.OnDetachingFrom(label);
            label.PropertyChanged -= Label_OnPropertyChanged;
        }

        void Label_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Label.Text))
            {
                UpdateVisibility(sender as Label);
            }
        }

        void UpdateVisibility(Label label)
        {
            if (label != null)
            {
                // Whitespace counts as empty, so text "  " hides the label while " a " shows it.
                label.IsVisible = !string.IsNullOrWhiteSpace(label.Text);
            }
        }
    }
}
