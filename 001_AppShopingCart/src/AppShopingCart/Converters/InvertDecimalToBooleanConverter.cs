/*
 * Inverse of DecimalToBooleanConverter: null, zero or negative values give true, positives give
 * false, for example 0.5 gives false; ConvertBack passes values through.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace AppShopingCart.Converters
{
    public class DecimalToBooleanInvertConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value == null || System.Convert.ToDecimal(value) <= 0 ? true : false;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
    }
}
