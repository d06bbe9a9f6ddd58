/*
 * Typed shape of a tournament list; each entry has string id-free fields name, type and place, and
 * the integers id, date, groups, first, second, third and last.
 */
using System.Collections.Generic;

namespace NHL95_ScoreCollector
{
    public class TournamentsJson
    {
        public List<Tournaments> Tournaments { get; set; }
    }
    public class Tournaments
    {
        public int id { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public string place { get; set; }
        public int date { get; set; }
        public int groups { get; set; }
        public int first { get; set; }
        public int second { get; set; }
        public int third { get; set; }
        public int last { get; set; }
    }
}
