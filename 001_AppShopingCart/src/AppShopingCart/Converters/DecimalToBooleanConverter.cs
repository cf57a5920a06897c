/*
 * Maps a numeric value to true only when it is positive, for example 2.5 gives true; null, 0 and
 * negatives give false.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace AppShopingCart.Converters
{
    public class DecimalToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value == null || System.Convert.ToDecimal(value) <= 0 ? false : true;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
    }
}
