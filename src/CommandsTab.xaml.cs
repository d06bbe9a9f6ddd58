using System.Windows.Controls;

namespace NHL95_ScoreCollector
{
    /// <summary>Interaction logic for CommandsTab.xaml</summary>
    public partial class CommandsTab : TabItem
    {
        /// <summary>
        /// Builds the Commands tab: the read button, the tournament, phase and player pickers, the
        /// send and backup buttons and the read game's stats declared in CommandsTab.xaml.
        /// </summary>
        public CommandsTab()
        {
            InitializeComponent();
        }
    }
}
