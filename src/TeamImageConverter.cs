/*
 * Maps a bound team number to a relative path: Resources/, then the TeamName member name, then
 * .png. An undefined number gives a path built from its digits, and the value must be a boxed int.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace NHL95_ScoreCollector
{
    public class TeamImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string team = ((TeamName)(int)value).ToString();
            return "Resources/" + team + ".png"; // Enum to string
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
