/*
 * A content view that reacts to a tap anywhere on its surface by executing a bindable command and
 * then raising a Clicked event. The constructor attaches a single tap recognizer. Command,
 * CommandParams and ClickFeedBack are backed by bindable properties, so XAML can bind them.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace AppShopingCart.Controls
{
    public class ClickableContent : ContentView
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(
                "Command",
                typeof(ICommand),
                typeof(ClickableContent),
                default(ICommand),
                BindingMode.OneWay,
                null);
        public static readonly BindableProperty CommandParamsProperty =
            BindableProperty.Create(
                "CommandParams",
                typeof(object),
                typeof(ClickableContent),
                default(object),
                BindingMode.OneWay,
                null);

        public static readonly BindableProperty ClickFeedBackProperty =
            BindableProperty.Create(
                "ClickFeedBack",
                typeof(bool),
                typeof(ClickableContent),
                default(bool),
                BindingMode.OneWay,
                null
                );

        public event System.EventHandler Clicked;

        public ClickableContent()
        {
            // The tap handler ignores its own argument and reads Command and CommandParams at tap
            // time, so later binding changes take effect without re-creating the recognizer.
            GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command((args) =>
                {
                    // The null-conditional call lets a view with no bound command still raise
                    // Clicked; the command runs before the event.
                    Command?.Execute(CommandParams);                    
                    Clicked?.Invoke(this, System.EventArgs.Empty);
                })
            });
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParams
        {
            get { return GetValue(CommandParamsProperty); }
            set { SetValue(CommandParamsProperty, value); }
        }

        public bool ClickFeedBack
        {
            get { return (bool)GetValue(ClickFeedBackProperty); }
            set { SetValue(ClickFeedBackProperty, value); }
        }
    }
}
