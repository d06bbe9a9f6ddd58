/*
 * Typed shape of a phase list: each entry has an integer id and a name.
 */
using System.Collections.Generic;

namespace NHL95_ScoreCollector
{
    public class PhasesJson
    {
        public List<Phases> Phases { get; set; }
    }
    public class Phases
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
