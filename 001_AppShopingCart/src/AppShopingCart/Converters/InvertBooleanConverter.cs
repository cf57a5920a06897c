/*
 * Negates boolean binding values in both directions, so a view property can follow the opposite of
 * a view-model flag. Values that are not bool, including null since "is bool" fails for it, are
 * returned unchanged.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace AppShopingCart.Converters
{
    public class InvertBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool)
            {
                return !((bool)value);
            }
            else
            {
                return value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool)
            {
                return !((bool)value);
            }
            else
            {
                return value;
            }
        }
    }
}
