/*
 * Formats a bound number of seconds as minutes and two-digit seconds, for example 125 as 2:05.
 * Only the Minutes component is used, so 3725 seconds also shows as 2:05.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace NHL95_ScoreCollector
{
    public class TimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            TimeSpan t = TimeSpan.FromSeconds((int)value);
            return string.Format("{0}:{1:D2}",t.Minutes,t.Seconds);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
