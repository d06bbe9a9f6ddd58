/*
 * Typed shape of a team list whose entries carry an id, a name, an image string and a rating.
 */
using System.Collections.Generic;

namespace NHL95_ScoreCollector
{
    public class TeamsJson
    {
        public List<Team> Teams { get; set; }
    }
    public class Team
    {
        public int id{ get; set;}
        public string name { get; set; }
        public string image { get; set; }
        public int rating { get; set; }
    }
}
