/*
 * Holds the site's lookup arrays and the two sides' stats read from the save state. Assigning home
 * or visiting raises PropertyChanged, so bound views refresh after each read. The four arrays stay
 * null until connectToWebPage assigns them.
 */
using System.Windows.Threading;
using System.IO.Compression;
using System.Windows;
using Newtonsoft.Json.Linq;
using System.ComponentModel;

namespace NHL95_ScoreCollector
{
    public class DataModel : INotifyPropertyChanged
    {
        public JArray teams;
        public JArray phases;
        public JArray players;
        public JArray tournaments;
        private TeamStats _home;
        private TeamStats _visiting;

        public event PropertyChangedEventHandler PropertyChanged;
        public TeamStats home
        {
            get { return _home; }
            set { _home = value; OnPropertyChanged("home"); }
        }
        public TeamStats visiting
        {
            get { return _visiting; }
            set { _visiting = value; OnPropertyChanged("visiting"); }
        }

        /// <summary>
        /// Both sides start as empty TeamStats, so bindings have an object before the first read.
        /// </summary>
        public DataModel()
        {
            home = new TeamStats();
            visiting = new TeamStats();
        }

        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
