/*
 * Runs the window that ties the save-state reader to the tournament site. At startup it loads
 * lookup lists from the site, verifies the chosen save-state file and watches it. Each write to
 * the file, or the Read command, re-reads the game into DataModel, which the bindings show.
 * Reading resets the player and phase picks. Once all three are chosen and one tournament is open,
 * sending posts the score to create a game, then posts both teams' stats under the returned game
 * id. The status box reports each outcome through a bubbling routed event.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;


namespace NHL95_ScoreCollector
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Starts on the settings folder with a *.zst filter; loadFile narrows it to the one
        /// verified file.
        /// </summary>
        private FileSystemWatcher watcher;
        private DataReader dataReader;
        public DataModel DataModel;
        /// <summary>
        /// Collects the values for the next send: the tournament at connect time, goals and
        /// overtime at each read, and player and phase ids at send time.
        /// </summary>
        private PostData postData;
        /// <summary>
        /// True only after a download that found exactly one open tournament; a failed send sets it
        /// back to false. The read and send handlers check it before touching the site controls.
        /// </summary>
        private Boolean connectionToWebPage;

        public MainWindow()
        {
            InitializeComponent();

            // File system watcher
            watcher = new FileSystemWatcher();
            string saveStateFilePath = Properties.Settings.Default["SaveStateFilePath"].ToString();
            // When the setting holds a full file path, as ButtonBrowseFile_Click stores it,
            // Directory.Exists is false and the watcher starts on C:\. loadFile repoints it at the
            // file's folder and name once the header verifies.
            if (!Directory.Exists(saveStateFilePath)) { saveStateFilePath = "C:\\"; }
            watcher.Path = saveStateFilePath;
            /* Watch for changes in LastWrite times. */
            watcher.NotifyFilter = NotifyFilters.LastWrite;
            // Filter files
            watcher.Filter = "*.zst";
            // Add event handlers.
            watcher.Changed += new FileSystemEventHandler(OnChanged);
            // Begin watching.
            watcher.EnableRaisingEvents = true;

            // DataModel and postData must exist before connectToWebPage, which stores the site
            // arrays in the first and the open tournament's id in the second.
            DataModel = new DataModel();
            dataReader = new DataReader();
            postData = new PostData();

            // The address box is filled first because connectToWebPage reads the address from that
            // box, not from settings.
            string WebSiteAddress = Properties.Settings.Default["WebSiteAddress"].ToString();
            this.SettingsTab.WebSiteAddress.Text = WebSiteAddress;

            connectToWebPage();

            string saveStateFile = Properties.Settings.Default.SaveStateFilePath;
            this.SettingsTab.textBoxSaveStateFilePath.Text = saveStateFile;
            // loadFile runs last and can block here until the file reaches the expected size,
            // since ReadFileIntoMemory waits without a timeout.
            loadFile(saveStateFile);
        }

        // watch for changes in save state file
        private void OnChanged(object source, FileSystemEventArgs e)
        {
            // Changed is raised on a watcher thread. Invoke runs the read on the UI thread, which
            // owns the controls, and holds the watcher thread until the read finishes. One save
            // may raise several events, and each one triggers a full re-read.
            this.Dispatcher.Invoke(() => this.updateData());
        }

        public void updateData()
        {
            this.Focus();
            // Takes the same path as the Read button, so nothing happens until a file has been
            // verified.
            ButtonReadData_Click(new Object(), EventArgs.Empty);
        }

        /// <summary>
        /// Splits the path across the two Settings boxes, which ButtonBackup_Click later joins
        /// again with a backslash. A header mismatch leaves verified false, so reads do nothing. A
        /// missing file leaves the reader on its previous path and verified as it was.
        /// </summary>
        private void loadFile(String filePath)
        {
            String fileDir = System.IO.Path.GetDirectoryName(filePath);
            String fileName = System.IO.Path.GetFileName(filePath);

            this.SettingsTab.textBoxSaveStateFilePath.Text = fileDir;
            this.SettingsTab.textBoxSaveStateFileName.Text = fileName;

            if (!System.IO.File.Exists(filePath))
            {
                this.SettingsTab.labelVerify.Text = "Invalid file.";
                // message box
                RaiseStatusMessageEvent(StatusType.error, "File loader", "Invalid file!");
            }
            else
            {
                dataReader.SetFilePath(filePath);
                dataReader.ReadFileIntoMemory();
                if (dataReader.VerifyFile())
                {
                    // On success the watcher is narrowed to this directory and exact file name, so
                    // only writes to the verified file raise Changed.
                    this.SettingsTab.labelVerify.Text = Properties.Settings.Default.VerifyString + " - OK";
                    // Update watcher
                    watcher.Path = fileDir;
                    watcher.Filter = fileName;
                }
                else
                {
                    this.SettingsTab.labelVerify.Text = "Invalid file.";
                    RaiseStatusMessageEvent(StatusType.error, "File loader", "Invalid file!");
                }
            }
        }

        /// <summary>
        /// Downloads teams, phases, players and tournaments in that order. Each array is stored as
        /// soon as it parses, so a failure partway leaves the earlier ones replaced and the later
        /// ones as they were.
        /// </summary>
        public void connectToWebPage()
        {
            string WebSiteAddress = this.SettingsTab.WebSiteAddress.Text;
            WebClient client = new WebClient();
            // WebException is caught here, and so is the JsonReaderException of a reply that is not
            // a JSON array. An entry without "name" throws NullReferenceException, which is not
            // handled.
            try
            {
                string jsonTeams = client.DownloadString(WebSiteAddress + "/json/teams");
                this.DataModel.teams = JArray.Parse(jsonTeams);

                string jsonPhases = client.DownloadString(WebSiteAddress + "/json/phases");
                this.DataModel.phases = JArray.Parse(jsonPhases);

                string jsonPlayers = client.DownloadString(WebSiteAddress + "/json/players");
                this.DataModel.players = JArray.Parse(jsonPlayers);

                string jsonTournaments = client.DownloadString(WebSiteAddress + "/json/tournaments");
                this.DataModel.tournaments = JArray.Parse(jsonTournaments);

                // The pickers are cleared before refilling, so a reconnect does not duplicate
                // names.
                this.CommandsTab.comboBoxHomePlayer.Items.Clear();
                this.CommandsTab.comboBoxVisitingPlayer.Items.Clear();
                this.CommandsTab.comboBoxPhase.Items.Clear();

                string playerName;
                foreach (JToken player in this.DataModel.players)
                {
                    playerName = player.SelectToken("name").ToString();
                    this.CommandsTab.comboBoxHomePlayer.Items.Add(playerName);
                    this.CommandsTab.comboBoxVisitingPlayer.Items.Add(playerName);
                }

                string phaseName;
                foreach (JToken phase in this.DataModel.phases)
                {
                    phaseName = phase.SelectToken("name").ToString();
                    this.CommandsTab.comboBoxPhase.Items.Add(phaseName);
                }

                // Picks tournaments whose open field reads 1. With none, or with two or more, the
                // send controls stay disabled, so results only go to a single open tournament.
                var query = 
                    from t in this.DataModel.tournaments 
                    where t.SelectToken("open").ToString() == "1" 
                    select t;

                if (query.Count() != 1) 
                {
                    SetCommandsTabOptions(false, "Not opened!");
                    this.connectionToWebPage = false;
                }
                else
                {
                    // With exactly one match, Last() is that tournament. Its id stays in postData
                    // for every later send until the next connect.
                    string tournamentName = query.Last().SelectToken("name").ToString();
                    postData.tournament = query.Last().SelectToken("id").ToString();
                    SetCommandsTabOptions(true, tournamentName);
                    // connectionToWebPage is only set to true on this path; a download that
                    // succeeds with no open tournament sets it to false.
                    this.connectionToWebPage = true;
                }

                // Save site address to settings
                Properties.Settings.Default["WebSiteAddress"] = WebSiteAddress;
                // The address is saved even when no tournament is open, and the success message
                // below is shown in that case too.
                Properties.Settings.Default.Save();

                // message box
                RaiseStatusMessageEvent(StatusType.success, "Connection", "Connection to NHL'95 site is OK.");
            }
            catch (Exception e) when (e is WebException || e is JsonReaderException)
            {
                // Connection to web page failed, or it did not answer with JSON arrays.
                // message box
                RaiseStatusMessageEvent(StatusType.error, "Connection", "Connection to NHL'95 site failed!");
                // The label then reads -, which ButtonBackup_Click treats as no tournament when
                // naming a backup.
                SetCommandsTabOptions(false, "-");
                this.connectionToWebPage = false;
            }
            finally
            {
                client.Dispose();
            }
        }

        /// <summary>
        /// Enables or disables both player pickers, the phase picker and the send button together.
        /// A null tournamentText leaves the label as it is.
        /// </summary>
        private void SetCommandsTabOptions(bool isEnabled, String tournamentText = null)
        {
            if (tournamentText != null) { this.CommandsTab.labelTournament.Text = tournamentText; }

            this.CommandsTab.comboBoxHomePlayer.IsEnabled = isEnabled;
            this.CommandsTab.comboBoxVisitingPlayer.IsEnabled = isEnabled;

            this.CommandsTab.comboBoxPhase.IsEnabled = isEnabled;
            this.CommandsTab.buttonSendResults.IsEnabled = isEnabled;
        }

        /// <summary>
        /// Acts only on a verified file. It re-reads the file from disk, waiting until it has the
        /// expected size, then rebuilds both sides' stats and updates the score in postData.
        /// </summary>
        public void ButtonReadData_Click(object sender, EventArgs e)
        {
            if (dataReader.verified)
            {
                dataReader.ReadFileIntoMemory();
                dataReader.ReadData();

                this.DataModel.home = dataReader.getHomeTeamStats();
                this.DataModel.visiting = dataReader.getVisitingTeamStats();

                postData.goals1 = this.DataModel.home.goalsTotal.ToString();
                postData.goals2 = this.DataModel.visiting.goalsTotal.ToString();
                // Overtime is on when the fourth-period goal counts differ, for example 1 and 0,
                // and off when they match, such as 0 and 0.
                if (this.DataModel.home.goalsPerioid4 == this.DataModel.visiting.goalsPerioid4)
                {
                    postData.overtime = "off";
                }
                else
                {
                    postData.overtime = "on";
                }

                // When connected, the pickers are re-enabled and cleared, so each read needs fresh
                // player and phase choices before SendData_CanExecute allows a send.
                if (connectionToWebPage) 
                {
                    SetCommandsTabOptions(true);

                    this.CommandsTab.comboBoxPhase.SelectedItem = null;
                    this.CommandsTab.comboBoxHomePlayer.SelectedItem = null;
                    this.CommandsTab.comboBoxVisitingPlayer.SelectedItem = null;
                }

                // DataContext is set on every read; bindings pick up the replaced home and
                // visiting objects through PropertyChanged.
                this.DataContext = this.DataModel;
                // message box
                RaiseStatusMessageEvent(StatusType.success, "Data reader", "Data is updated.");
            }
        }

        // message box
        public event RoutedEventHandler StatusMessage
        {
            add { AddHandler(StatusMessageEvent, value); }
            remove { RemoveHandler(StatusMessageEvent, value); }
        }

        /// <summary>
        /// A bubbling routed event raised from StatusMessageWrapper, so handlers on that element or
        /// any ancestor receive it.
        /// </summary>
        public static readonly RoutedEvent StatusMessageEvent = EventManager.RegisterRoutedEvent("StatusMessage", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MainWindow));

        public enum StatusType
        {
            success,
            error
        }

        /// <summary>
        /// Sets the box color and text before raising the event, so handlers see the new message.
        /// </summary>
        public void RaiseStatusMessageEvent(StatusType statusType, String title, String message)
        {
            switch (statusType)
            {
                case StatusType.success:
                    this.StatusMessageBox.Background = Brushes.Green;
                    break;

                case StatusType.error:
                    this.StatusMessageBox.Background = Brushes.Maroon;
                    break;
            }

            this.StatusMessageTitle.Text = title;
            this.StatusMessageMessage.Text = message;

            RoutedEventArgs newEventArgs = new RoutedEventArgs(MainWindow.StatusMessageEvent);
            StatusMessageWrapper.RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// The optional backup runs first, whether or not the site is connected.
        /// </summary>
        private void ButtonSendResults_Click(object sender, EventArgs e)
        {
            // backup save state
            if (this.SettingsTab.checkBoxBackupAutomatically.IsChecked.Value)
            {
                ButtonBackup_Click(sender, e);
            }

            if (connectionToWebPage)
            {
                string returnStringSendResults = "";
                string returnStringTotalScore = "";

                // Parse player ids
                foreach (JToken player in this.DataModel.players)
                {
                    // All three pickers need a selection or ToString throws; SendData_CanExecute
                    // checks this for the command route. Names are matched against the downloaded
                    // list, so with a repeated name the last entry's id wins. With no match, the
                    // previous id stays.
                    String playerId = player.SelectToken("id").ToString();
                    String playerName = player.SelectToken("name").ToString();

                    if (this.CommandsTab.comboBoxHomePlayer.SelectedItem.ToString() == playerName)
                    {
                        postData.player1 = playerId;
                    }

                    if (this.CommandsTab.comboBoxVisitingPlayer.SelectedItem.ToString() == playerName)
                    {
                        postData.player2 = playerId;
                    }
                }

                // Parse phase ids
                foreach (JToken phase in this.DataModel.phases)
                {
                    String phaseId = phase.SelectToken("id").ToString();
                    String phaseName = phase.SelectToken("name").ToString();

                    if (this.CommandsTab.comboBoxPhase.SelectedItem.ToString() == phaseName)
                    {
                        postData.phase = phaseId;
                    }
                }
                
                // Send results
                try
                {
                    WebClient client = new WebClient();
                    try
                    {
                        NameValueCollection values = new NameValueCollection();
                        values.Add("id", "new");
                        values.Add("player1", postData.player1);
                        values.Add("player2", postData.player2);
                        values.Add("goals1", postData.goals1);
                        values.Add("goals2", postData.goals2);
                        values.Add("overtime", postData.overtime);
                        values.Add("tournament", postData.tournament);
                        values.Add("phase", postData.phase);

                        // Posts to the address saved by connectToWebPage, not the current text
                        // box.
                        string editGameUrl = Properties.Settings.Default.WebSiteAddress + "/tournaments/editgame/client";
                        byte[] responseInBytes = client.UploadValues(editGameUrl, values);
                        returnStringSendResults = Encoding.UTF8.GetString(responseInBytes);

                        // A reply that does not parse as an integer is shown with the server text
                        // and ends the send; the finally still disposes the client.
                        int gameId;
                        try
                        {
                            gameId = Int32.Parse(returnStringSendResults);
                        }
                        catch (FormatException)
                        {
                            RaiseStatusMessageEvent(StatusType.error, "Sending results", "Results sending failed!\n\nServer message:\n" + returnStringSendResults);
                            return;
                        }

                        returnStringSendResults = "Results sent successfully.\n\nServer message:\n";

                        // The stats post reuses the client with a cleared collection. tournament,
                        // game and player are set on each TeamStats just before it is serialized
                        // to JSON.
                        values.Clear();
                        this.DataModel.home.tournament = postData.tournament;
                        this.DataModel.home.game = gameId;
                        this.DataModel.home.player = postData.player1;
                        string homeStats = JsonConvert.SerializeObject(this.DataModel.home);
                        values.Add("stats1", homeStats);

                        this.DataModel.visiting.tournament = postData.tournament;
                        this.DataModel.visiting.game = gameId;
                        this.DataModel.visiting.player = postData.player2;
                        string visitingStats = JsonConvert.SerializeObject(this.DataModel.visiting);
                        values.Add("stats2", visitingStats);

                        string sendStatsUrl = Properties.Settings.Default.WebSiteAddress + "/json/postplayerstats";
                        // A WebException here comes after the first post already returned a game
                        // id, so the catch below reports failure for a game the site has created.
                        responseInBytes = client.UploadValues(sendStatsUrl, values);
                        returnStringTotalScore = Encoding.UTF8.GetString(responseInBytes);
                    }
                    finally
                    {
                        client.Dispose();
                    }
                    // Sending disables the pickers and the button until the next read re-enables
                    // them, so one read is sent once.
                    SetCommandsTabOptions(false);
                    // message box
                    RaiseStatusMessageEvent(StatusType.success, "Sending results", returnStringSendResults + returnStringTotalScore);
                }
                catch (WebException)
                {
                    // Connection to web page failed.
                    this.connectionToWebPage = false;
                    // A failed post also drops the connection flag, so reads stop re-enabling the
                    // send controls until the next successful connect.
                    SetCommandsTabOptions(false, "-");
                    // message box
                    RaiseStatusMessageEvent(StatusType.error, "Sending results", "Result sending failed!");
                }
            }
        }

        /// <summary>
        /// Copies the save state into a ScoreCollector folder beside it, rebuilding the path from
        /// the two Settings boxes.
        /// </summary>
        private void ButtonBackup_Click(object sender, EventArgs e)
        {
            string saveStateFilePath = this.SettingsTab.textBoxSaveStateFilePath.Text + "\\" + this.SettingsTab.textBoxSaveStateFileName.Text;

            if (System.IO.File.Exists(saveStateFilePath))
            {
                string saveStateBackupFolder = this.SettingsTab.textBoxSaveStateFilePath.Text + "\\" + "ScoreCollector";

                if (!System.IO.Directory.Exists(saveStateBackupFolder))
                {
                    System.IO.Directory.CreateDirectory(saveStateBackupFolder);
                }

                // A team number without a TeamNameShort member prints as its digits.
                string homeTeamShortName = ((TeamNameShort)(this.DataModel.home.team)).ToString();
                string visitingTeamShortName = ((TeamNameShort)(this.DataModel.visiting.team)).ToString();

                object homePlayer = this.CommandsTab.comboBoxHomePlayer.SelectedItem;
                object visitingPlayer = this.CommandsTab.comboBoxVisitingPlayer.SelectedItem;
                object phaseName = this.CommandsTab.comboBoxPhase.SelectedItem;
                String tournamentName = this.CommandsTab.labelTournament.Text;

                string newFileName = "backup.zst";
                // All four must be known for the descriptive name; otherwise the name uses the two
                // team short names.
                if (homePlayer != null && visitingPlayer != null && phaseName != null && tournamentName != "-")
                {
                    // timestamp_tournament_phase_player1-player2
                    newFileName = DateTime.Now.ToString("yyyyMMdd-HHmm") + "_" + tournamentName + "_" + phaseName.ToString()
                        + "_" + homePlayer.ToString() + "-" + visitingPlayer.ToString() + ".zst";
                    // The names come from the site; characters a file name cannot hold, path
                    // separators among them, are replaced so the backup stays in ScoreCollector.
                    newFileName = String.Join("_", newFileName.Split(System.IO.Path.GetInvalidFileNameChars()));
                }
                else
                {
                    newFileName = DateTime.Now.ToString("yyyyMMdd-HHmm") + "_" + homeTeamShortName + "-" + visitingTeamShortName + ".zst";
                }

                String saveStateBackupFilePath = this.SettingsTab.textBoxSaveStateFilePath.Text + "\\" + "ScoreCollector" + "\\" + newFileName;
                // Copy overwrites, so two backups with the same names in the same minute leave
                // only the later one.
                System.IO.File.Copy(saveStateFilePath, saveStateBackupFilePath, true);
            }
            else
            {
                // message box
                RaiseStatusMessageEvent(StatusType.error, "File reader", "Save state file not exists.\nPlease check settings.");
            }
        }

        /// <summary>
        /// The filter *.zs* also admits other extensions that start with .zs; only the header check
        /// in loadFile decides whether the file is used.
        /// </summary>
        private void ButtonBrowseFile_Click(object sender, EventArgs e)
        {
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Filter = "ZSNES Save State Files|*.zs*";
            openFileDialog.Title = "Select a ZSNES Save State File";
            if (openFileDialog.ShowDialog() == true)
            {
                string filepath = openFileDialog.FileName;
                // The full file path is stored in SaveStateFilePath, the setting both the
                // constructor and DataReader start from.
                Properties.Settings.Default["SaveStateFilePath"] = filepath;
                Properties.Settings.Default.Save();
                loadFile(filepath);
                // Reads right away. If loadFile rejected the header, verified is false and this
                // does nothing.
                ButtonReadData_Click(sender, e);
            }
        }

        /// <summary>
        /// DragMove needs the left button held down, which this event guarantees.
        /// </summary>
        private void DragProgram_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        /// <summary>
        /// Any state other than Normal, Minimized included, goes back to Normal.
        /// </summary>
        private void MaximizeProgram_Click(object sender, RoutedEventArgs e)
        {
            if (this.WindowState == WindowState.Normal)
            {
                this.WindowState = WindowState.Maximized;
            }
            else
            {
                this.WindowState = WindowState.Normal;
            }
        }

        private void MinimizeProgram_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = System.Windows.WindowState.Minimized;
        }

        /// <summary>
        /// Shutdown ends the whole application, not only this window.
        /// </summary>
        private void CloseProgram_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Application.Current.Shutdown();
        }

        /// <summary>
        /// Each command pairs with the CanExecute and Executed handlers of the same name below.
        /// </summary>
        public static readonly RoutedCommand ReadData = new RoutedCommand();
        public static readonly RoutedCommand SendData = new RoutedCommand();
        public static readonly RoutedCommand BrowseFile = new RoutedCommand();
        public static readonly RoutedCommand Connect = new RoutedCommand();
        public static readonly RoutedCommand AutoImport = new RoutedCommand();
        public static readonly RoutedCommand Backup = new RoutedCommand();
        public static readonly RoutedCommand IncreaseFontSize = new RoutedCommand();
        public static readonly RoutedCommand DecreaseFontSize = new RoutedCommand();

        private void ReadData_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void ReadData_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Perform the required action.
            ButtonReadData_Click(sender, e);

        }

        /// <summary>
        /// Only checks that all three pickers have a selection. The connection is checked inside
        /// ButtonSendResults_Click, which skips the posts when it is false.
        /// </summary>
        private void SendData_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.CommandsTab.comboBoxPhase.SelectedItem != null
               && this.CommandsTab.comboBoxHomePlayer.SelectedItem != null
               && this.CommandsTab.comboBoxVisitingPlayer.SelectedItem != null)
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }     
        }

        private void SendData_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Perform the required action.
            ButtonSendResults_Click(sender, e);
        }

        private void BrowseFile_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void BrowseFile_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ButtonBrowseFile_Click(sender, e);
        }

        private void Connect_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Reloads the lists and pickers without re-reading the save state, and enables the send
        /// controls whenever exactly one tournament is open, even before a read.
        /// </summary>
        private void Connect_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Perform required actions.
            this.connectToWebPage();
        }

        private void AutoImport_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void AutoImport_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The watcher follows the checkbox state each time the command runs; both start
            // enabled.
            if (this.SettingsTab.checkBoxAutoImport.IsChecked.Value)
            {
                watcher.EnableRaisingEvents = true;
            }
            else
            {
                watcher.EnableRaisingEvents = false;
            }
        }

        private void Backup_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }


        private void Backup_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ButtonBackup_Click(sender, e);
        }

        /// <summary>
        /// Increasing stops once the size reaches 24 and decreasing once it reaches 8, so
        /// whole-number steps from a size in that range stay within 8 to 24.
        /// </summary>
        private void IncreaseFontSize_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (System.Windows.Application.Current.MainWindow.FontSize < 24)
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private void IncreaseFontSize_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            System.Windows.Application.Current.MainWindow.FontSize += 1;
        }

        private void DecreaseFontSize_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (System.Windows.Application.Current.MainWindow.FontSize > 8)
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }     
        }

        private void DecreaseFontSize_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            System.Windows.Application.Current.MainWindow.FontSize -= 1;
        }

    }
}
