/*
 * A WPF binding converter that turns a bool into bold or normal font weight, and back into true
 * for any weight other than normal.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace ZalsaRix.Library
{
    [ValueConversion(typeof(bool), typeof(FontWeight))]
    public class BooleanToBoldConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (bool)value ? FontWeights.Bold : FontWeights.Normal;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (FontWeight)value != FontWeights.Normal;
        }
    }
}
