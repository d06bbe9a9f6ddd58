/*
 * Maps a bound team number to a hex color string for the team's primary color, through the
 * TeamNameShort enum. Several teams share a value; for example, BUF, EDM, FLA and NYI all return
 * #000033. The result is a string, and any conversion to a brush or color is left to the binding
 * target. Paired with TeamSecondaryColorConverter, which uses the same enum and the same fallback.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace NHL95_ScoreCollector
{
    public class TeamPrimaryColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing needs an int exactly, so a boxed long or a string throws
            // InvalidCastException before the switch runs.
            TeamNameShort team = ((TeamNameShort)(int)value);
            switch (team)
            {
                case TeamNameShort.ANH: return "#224433";
                case TeamNameShort.BOS: return "#333300";
                case TeamNameShort.BUF: return "#000033";
                case TeamNameShort.CGY: return "#442200";
                case TeamNameShort.CHI: return "#330000";
                case TeamNameShort.DAL: return "#003300";
                case TeamNameShort.DET: return "#330000";
                case TeamNameShort.EDM: return "#000033";
                case TeamNameShort.FLA: return "#000033";
                case TeamNameShort.HFD: return "#000033";
                case TeamNameShort.LA: return "#333333";
                case TeamNameShort.MTL: return "#330000";
                case TeamNameShort.NJ: return "#330000";
                case TeamNameShort.NYI: return "#000033";
                case TeamNameShort.NYR: return "#000033";
                case TeamNameShort.OTW: return "#330000";
                case TeamNameShort.PHI: return "#442200";
                case TeamNameShort.PIT: return "#333300";
                case TeamNameShort.QUE: return "#000033";
                case TeamNameShort.SJ: return "#224433";
                case TeamNameShort.STL: return "#000033";
                case TeamNameShort.TB: return "#000033";
                case TeamNameShort.TOR: return "#000033";
                case TeamNameShort.VAN: return "#330000";
                case TeamNameShort.WPG: return "#442233";
                case TeamNameShort.WSH: return "#000033";
                case TeamNameShort.ASE: return "#224433";
                case TeamNameShort.ASW: return "#442233";

                // Every value without a case, including a number outside TeamNameShort, gets
                // #222222, the same fallback the secondary converter uses.
                default: return "#222222";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
