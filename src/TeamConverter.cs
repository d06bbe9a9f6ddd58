/*
 * Turns a bound team number into its short name through the TeamNameShort enum. The value must be
 * a boxed int, and a number with no member comes out as its digits.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace NHL95_ScoreCollector
{
    public class TeamConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((TeamNameShort)(int)value).ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
