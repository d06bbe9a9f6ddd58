/*
 * Turns a bound list of PlayerStats into one text block, in list order. Each player with any
 * nonzero points, goals, assists or penalty minutes gets a line such as 3 = 2 + 1 | 4 min | name
 * (number). When no player qualifies, the result is null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;

namespace NHL95_ScoreCollector
{
    public class PlayerStatsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            List<PlayerStats> list = (List<PlayerStats>) value;
            String numbers = null;
            foreach (PlayerStats p in list)
            {
                if(p.points !=0  || p.goals != 0 || p.assists != 0 || p.penaltyMinutes != 0)
                {
                    numbers = numbers + p.points + " = " + p.goals + " + " + p.assists + " | " + p.penaltyMinutes + " min | " + p.name + " (" + p.number + ")\n";
                }                
            }
            return numbers;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
