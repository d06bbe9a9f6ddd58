/*
 * Builds the Settings tab from its XAML; MainWindow reads and fills its controls directly.
 */
using System.Windows.Controls;

namespace NHL95_ScoreCollector
{
    /// <summary>Interaction logic for SettingsTab.xaml</summary>
    public partial class SettingsTab : TabItem
    {
        public SettingsTab()
        {
            InitializeComponent();
        }
    }
}
