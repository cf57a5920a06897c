// Behaviours that the pages attach: a list's item tap runs a command; an entry keeps its text in a mask.
using System;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace AppShopingCart.Behaviors
{
    /// <summary>Runs Command with the tapped item, then clears the selection; binds in the list's BindingContext.</summary>
    public class ListViewItemClickedBehavior : Behavior<ListView>
    {
        /// <summary>
        /// Bindable so XAML can bind Command; the binding resolves against the BindingContext this
        /// behavior copies from its ListView, since a behavior does not take on the context of the
        /// control it is attached to.
        /// </summary>
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ListViewItemClickedBehavior));

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        protected override void OnAttachedTo(ListView bindable)
        {
            base.OnAttachedTo(bindable);
            // The context is copied now and again on each BindingContextChanged, so the Command
            // binding follows whatever view model the list gets later.
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnBindingContextChanged;
            bindable.ItemTapped += OnItemTapped;
        }

        protected override void OnDetachingFrom(ListView bindable)
        {
            base.OnDetachingFrom(bindable);
            // Removes both handlers, so a detached behavior no longer reacts to the list.
            bindable.BindingContextChanged -= OnBindingContextChanged;
            bindable.ItemTapped -= OnItemTapped;
        }

        void OnBindingContextChanged(object sender, EventArgs e) => BindingContext = ((ListView)sender).BindingContext;

        void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // With no Command, or when CanExecute rejects the item, nothing runs; the selection
            // below is cleared either way.
            if (Command?.CanExecute(e.Item) == true)
                Command.Execute(e.Item);
            ((ListView)sender).SelectedItem = null;
        }
    }

    /// <summary>Fills the entry's digits into Mask, where each X is one digit.</summary>
    public class MaskedBehavior : Behavior<Entry>
    {
        /// <summary>
        /// Each X takes the next digit; any other character is copied as it stands; a null or empty
        /// Mask leaves the text alone.
        /// </summary>
        public string Mask { get; set; }

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.TextChanged -= OnTextChanged;
        }

        void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // Empty text returns early, so the user can clear the field.
            if (string.IsNullOrEmpty(Mask) || string.IsNullOrEmpty(e.NewTextValue))
                return;
            // With Mask "XXX-XXXX", typing "555a1234" keeps the digits 5551234 and yields
            // "555-1234"; digits beyond the last X are dropped.
            var digits = e.NewTextValue.Where(char.IsDigit).ToList();
            var text = string.Empty;
            foreach (var c in Mask)
            {
                // The loop stops as soon as the digits run out, so a literal after the last typed
                // digit is not added: "555" stays "555", not "555-".
                if (digits.Count == 0)
                    break;
                if (c == 'X')
                {
                    text += digits[0];
                    digits.RemoveAt(0);
                }
                else
                    text += c;
            }
            // Setting Text raises TextChanged again; that second pass rebuilds the same text, so
            // this comparison ends the loop.
            if (text != e.NewTextValue)
                ((Entry)sender).Text = text;
        }
    }
}
