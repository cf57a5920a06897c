// The value converters that the app's XAML resources instantiate; each converts as its name says.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace AppShopingCart.Converters
{
    /// <summary>
    /// Base of the app's converters; ConvertBack returns the value unchanged unless a subclass
    /// overrides it.
    /// </summary>
    public abstract class OneWayConverter : IValueConverter
    {
        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;

        /// <summary>
        /// Formats the value in invariant culture and parses it with NumberStyles.Any: 12 or
        /// "1,234.50" give 12 and 1234.50; null, values that are not IConvertible, and text that is
        /// not a number, such as "abc" or a bool's "True", give 0.
        /// </summary>
        protected static decimal ToDecimal(object value) => value is IConvertible c && decimal.TryParse(c.ToString(CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out var d) ? d : 0m;
    }

    public class InverseBoolConverter : OneWayConverter
    {
        /// <summary>
        /// Null or a value that is not a bool counts as false and so gives true; ConvertBack
        /// applies the same negation for two-way bindings.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool b && b);

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool b && b);
    }

    /// <summary>A value as a boolean (a number: above zero; a text: not empty; another object: true); null gives Default;
    /// Invert negates the result (the App's InvertBooleanDefaultFalse, IntToBooleanInvert... keys).</summary>
    public class BoolConverter : OneWayConverter
    {
        public bool Invert { get; set; }

        public bool Default { get; set; }

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return Default;
            // Checks in order: a bool as is; text parsed as "true"/"false", else true when
            // non-empty (so "0" is true); an object that is not IConvertible, true; anything else,
            // its number above zero (3 is true, 0 and -2 are false).
            var result = value is bool b ? b : value is string s ? bool.TryParse(s, out var r) ? r : s.Length > 0 : !(value is IConvertible) || ToDecimal(value) > 0;
            // Comparing with Invert flips the result only when Invert is true.
            return result != Invert;
        }
    }

    public class IsBusyConverter : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is bool b && b;
    }

    /// <summary>Shows a number in an entry and reads the typed text back as an int.</summary>
    public class IntConverter : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value?.ToString();

        /// <summary>
        /// Empty or non-numeric text, such as "12a", reads back as 0.
        /// </summary>
        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => int.TryParse(value?.ToString(), out var i) ? i : 0;
    }

    public class DoubleConverter : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value?.ToString();

        /// <summary>
        /// Parses with the binding's culture, so the decimal separator follows it; unparsable text
        /// gives 0.
        /// </summary>
        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => double.TryParse(value?.ToString(), NumberStyles.Any, culture, out var d) ? d : 0d;
    }

    /// <summary>True when there is more than one image (to show the carousel indicator).</summary>
    public class ImageCountConverter : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Text is left out because a string is itself IEnumerable; an int is taken as the
            // count; anything else counts 0. Two images give true, one gives false.
            return (value is IEnumerable items && !(value is string) ? items.Cast<object>().Count() : value is int n ? n : 0) > 1;
        }
    }

    public class IsNullOrWhiteSpaceConverter : OneWayConverter
    {
        /// <summary>
        /// Null becomes a null string, which counts as whitespace, so null gives true.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => string.IsNullOrWhiteSpace(value?.ToString());
    }

    public class IsNotNullOrWhiteSpaceConverter : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !string.IsNullOrWhiteSpace(value?.ToString());
    }

    public class NullToTrueConverter : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value == null;
    }

    /// <summary>A time (or a "start-end" text) as hours of the day, e.g. "08:00 AM - 10:00 AM".</summary>
    public class TimeRangeConverter : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A TimeSpan is put on today's date so it formats as a clock time: 13:30 gives "01:30
            // PM".
            if (value is TimeSpan t)
                value = DateTime.Today.Add(t);
            if (value is DateTime d)
                return d.ToString("hh:mm tt", CultureInfo.InvariantCulture);
            // Text is split at each '-', its parts trimmed and rejoined with " - "; the parts
            // themselves are not reformatted, and other values pass through.
            return value is string s ? string.Join(" - ", s.Split('-').Select(p => p.Trim())) : value;
        }
    }

    public class DateTimeConverter : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The converter parameter, when it is a string, is the format; text is parsed with
            // invariant culture first, and text that does not parse is returned as it came.
            var format = parameter as string ?? "dd/MM/yyyy";
            if (value is string s && DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsed))
                value = parsed;
            return value is DateTime d ? d.ToString(format, CultureInfo.InvariantCulture) : value;
        }
    }

    public class NumberConverter : OneWayConverter
    {
        /// <summary>
        /// The parameter is a .NET numeric format, N0 by default: 1234.6 gives "1,235".
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => ToDecimal(value).ToString(parameter as string ?? "N0", CultureInfo.InvariantCulture);
    }

    public class NegativeNumberConverter : OneWayConverter
    {
        /// <summary>
        /// Always zero or below: 5 and -5 both give -5.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => -Math.Abs(ToDecimal(value));
    }

    /// <summary>A badge count: empty for none, "99+" above 99.</summary>
    public class CounterConverter : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var n = ToDecimal(value);
            // Zero or less gives an empty text, 42 gives "42", 100 gives "99+"; fractions are
            // rounded by the "0" format.
            return n <= 0 ? string.Empty : n > 99 ? "99+" : n.ToString("0", CultureInfo.InvariantCulture);
        }
    }

    public class DecimalToCurrencyConverter : OneWayConverter
    {
        /// <summary>
        /// Invariant grouping and two decimals: 1234.5 gives "RD$ 1,234.50".
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => "RD$ " + ToDecimal(value).ToString("N2", CultureInfo.InvariantCulture);
    }

    public class HidePasswordConverter : OneWayConverter
    {
        /// <summary>
        /// One bullet per character of the value's text; null gives an empty text.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => new string('•', value?.ToString().Length ?? 0);
    }

    /// <summary>The radio-button image of a selected / unselected item.</summary>
    public class RadioButtonSelectedConverter : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => ImageSource.FromFile(value is bool b && b ? "button_check" : "button_uncheck");
    }

    /// <summary>The application's display name for an internal name (the text itself when unknown).</summary>
    public class ApplicationConverter : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value?.ToString();
    }

    /// <summary>The colour of an order status.</summary>
    public class OrderStatusConverter : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var s = value?.ToString().ToLowerInvariant() ?? string.Empty;
            // The text is lower-cased and the cancel test runs first: "Cancelado" is IndianRed,
            // "Entregado" SeaGreen, and any other text, null included, DarkOrange.
            return s.Contains("cancel") ? Color.IndianRed : s.Contains("entreg") || s.Contains("complet") ? Color.SeaGreen : Color.DarkOrange;
        }
    }

    public class EntityStatusConverter : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A bool maps directly; otherwise a number above zero or exactly the text "A" is
            // active, so "a" or "0" is inactive.
            return value is bool b ? (b ? "Activo" : "Inactivo") : ToDecimal(value) > 0 || "A".Equals(value) ? "Activo" : "Inactivo";
        }
    }

    /// <summary>The name of a payment form code.</summary>
    public class PayForm : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Codes are matched upper-cased, so "cc" and "CC" agree; an unknown code, or null, is
            // returned unchanged.
            switch (value?.ToString().ToUpperInvariant())
            {
                case "C": case "CC": case "TC": return "Tarjeta de crédito";
                case "E": case "EF": case "CASH": return "Efectivo";
                case "P": case "PTS": return "Puntos";
                default: return value;
            }
        }
    }

    public class BalanceStatus : OneWayConverter
    {
        /// <summary>
        /// A positive balance is pending; zero, negative or unparsable values read as paid.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => ToDecimal(value) > 0 ? "Pendiente de pago" : "Pagado";
    }
}
