using System.Windows.Controls;

namespace NHL95_ScoreCollector
{
    /// <summary>Interaction logic for CommandsTab.xaml</summary>
    public partial class CommandsTab : TabItem
    {
        /// <summary>
        /// Builds the Commands tab: the read button, the tournament, phase and player pickers and
        /// the send button declared in CommandsTab.xaml.
        /// </summary>
        public CommandsTab()
        {
            InitializeComponent();
        }
    }
}
