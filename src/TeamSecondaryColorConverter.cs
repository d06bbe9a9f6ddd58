/*
 * Maps a bound team number to a hex color string for the team's secondary color. It casts the
 * number to TeamNameShort the same way the primary converter does. Many teams return #000000 here,
 * and ANH, DET, QUE and TOR share #333333. Because both converters fall back to #222222, an
 * unknown team number shows the same gray for both colors.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace NHL95_ScoreCollector
{
    public class TeamSecondaryColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value must be a boxed int; any other boxed type fails the unboxing cast
            // with InvalidCastException.
            TeamNameShort team = ((TeamNameShort)(int)value);
            switch (team)
            {
                case TeamNameShort.ANH: return "#333333";
                case TeamNameShort.BOS: return "#000000";
                case TeamNameShort.BUF: return "#333300";
                case TeamNameShort.CGY: return "#333300";
                case TeamNameShort.CHI: return "#000000";
                case TeamNameShort.DAL: return "#000000";
                case TeamNameShort.DET: return "#333333";
                case TeamNameShort.EDM: return "#442200";
                case TeamNameShort.FLA: return "#442200";
                case TeamNameShort.HFD: return "#003300";
                case TeamNameShort.LA: return "#000000";
                case TeamNameShort.MTL: return "#000033";
                case TeamNameShort.NJ: return "#000000";
                case TeamNameShort.NYI: return "#442200";
                case TeamNameShort.NYR: return "#330000";
                case TeamNameShort.OTW: return "#000000";
                case TeamNameShort.PHI: return "#000000";
                case TeamNameShort.PIT: return "#000000";
                case TeamNameShort.QUE: return "#333333";
                case TeamNameShort.SJ: return "#000000";
                case TeamNameShort.STL: return "#333300";
                case TeamNameShort.TB: return "#000000";
                case TeamNameShort.TOR: return "#333333";
                case TeamNameShort.VAN: return "#333300";
                case TeamNameShort.WPG: return "#330000";
                case TeamNameShort.WSH: return "#330000";
                case TeamNameShort.ASE: return "#000000";
                case TeamNameShort.ASW: return "#000000";

                // Reached for any number with no case, such as one outside TeamNameShort.
                default: return "#222222";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
