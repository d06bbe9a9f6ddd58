/*
 * Typed shape of a player list: each entry has an id, a name and a team number.
 */
using System.Collections.Generic;

namespace NHL95_ScoreCollector
{
    public class PlayersJson
    {
        public List<Players> Players { get; set; }
    }
    public class Players
    {
        public int id { get; set; }
        public string name { get; set; }
        public int team { get; set; }
    }
}
