/*
 * Loads a save-state file of exactly 274047 bytes into memory and checks its 26-byte header text
 * against a setting. It then reads the rest of the file as parallel lists of 1-, 2-, 4- and 8-byte
 * little-endian values and picks game and player statistics out of them at fixed indexes. Calls
 * must run in order: ReadFileIntoMemory creates the reader, VerifyFile sets verified, and ReadData
 * fills the lists only when verified. The getters return -1 or "error" until the lists have their
 * full lengths. TeamStats and PlayerStats are the plain results, shown through bindings and posted
 * as JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Controls;
using System.Threading;

namespace NHL95_ScoreCollector
{
    class DataReader
    {
        private string filePath;
        private BinaryReader binReader;
        /// <summary>
        /// Set only by VerifyFile. While it is false, ReadData clears the lists but fills nothing,
        /// and MainWindow's read handler does nothing.
        /// </summary>
        public bool verified;
        /// <summary>
        /// Each list reads the body again from offset 26 at its own width. So index i of data1byte
        /// is file byte 26+i, and index i of data2byte covers bytes 26+2i and 27+2i.
        /// </summary>
        public List<UInt32> data1byte = new List<UInt32>();
        public List<UInt32> data2byte = new List<UInt32>();
        public List<UInt32> data4byte = new List<UInt32>();
        public List<UInt64> data8byte = new List<UInt64>();

        /// <summary>
        /// Starts from the saved SaveStateFilePath setting; loadFile replaces it through
        /// SetFilePath before reading.
        /// </summary>
        public DataReader()
        {
            filePath = Properties.Settings.Default.SaveStateFilePath;
        }

        public void SetFilePath(string filePath)
        {
            this.filePath = filePath;
        }

        /// <summary>
        /// Blocks the calling thread, retrying every 500 ms, until the file exists at the exact
        /// size and can be read whole. There is no timeout, so a file that stays at another size
        /// keeps the caller waiting.
        /// </summary>
        public void ReadFileIntoMemory()
        {
            Boolean fileRead = false;
            while (!fileRead)
            {            
                FileInfo saveStateFile = new FileInfo(filePath);
                // A missing file or any other size is treated as not ready, so a partly written or
                // different state file is never parsed.
                if (saveStateFile.Exists && saveStateFile.Length == 274047)
                {
                    // The whole file is held in memory, so later parsing is not affected by
                    // further writes to the file on disk.
                    MemoryStream ms = new MemoryStream((int)saveStateFile.Length);
                    try
                    {
                        // An IOException, such as the file still being held open by a writer,
                        // leaves fileRead false and the loop tries again.
                        ms.Write(File.ReadAllBytes(saveStateFile.FullName), 0, (int)saveStateFile.Length);
                        // After Write the stream sits at its end; VerifyFile and ReadData each set
                        // Position before reading.
                        binReader = new BinaryReader(ms);
                        fileRead = true;
                    }
                    catch (IOException)
                    {
                        
                    }
                    catch (ArgumentException)
                    {
                        // The file was rewritten shorter between the size check and the read.
                    }
                }
                if (!fileRead)
                {
                    Thread.Sleep(500);
                }
            }
        }

        /// <summary>
        /// Needs ReadFileIntoMemory to have run first, because it rewinds binReader. It reads the
        /// first 26 bytes, decodes them as UTF-8 and compares them with the VerifyString setting.
        /// verified is reset first, so a failed check also blocks ReadData.
        /// </summary>
        public bool VerifyFile()
        {
            verified = false;
            try
            {
                binReader.BaseStream.Position = 0;
                byte[] tempArray = new byte[26];
                int i = 0;
                while (i < 26)
                {
                    tempArray[i++] = binReader.ReadByte();
                }
                string s = System.Text.Encoding.UTF8.GetString(tempArray);
                if (s == Properties.Settings.Default.VerifyString)
                {
                    verified = true;
                    return true;
                }              
            }
            catch (EndOfStreamException e)
            {
                System.Console.WriteLine("Error reading data: {0}.", e.GetType().Name);
            }
            return false;
        }

        public void ReadData()
        {
            // The lists are cleared before the verified check, so an unverified file leaves all
            // four empty and every getter returns -1 or "error".
            data1byte.Clear();
            data2byte.Clear();
            data4byte.Clear();
            data8byte.Clear();
            if (verified)
            {
                try
                {
                    binReader.BaseStream.Position = 26;
                    // For the 274047-byte file this pass stops below position 274046 and yields
                    // (274044 - 26) / 2 + 1 = 137010 values, the count getValueFromData2byte
                    // requires.
                    while (binReader.BaseStream.Position < binReader.BaseStream.Length - 1)
                    {
                        data2byte.Add(binReader.ReadUInt16());
                    }
                    binReader.BaseStream.Position = 26;
                    // The byte pass also stops at 274046, so the last file byte is left out and
                    // data1byte gets 274020 entries.
                    while (binReader.BaseStream.Position < binReader.BaseStream.Length - 1)
                    {
                        data1byte.Add(binReader.ReadByte());
                    }
                    binReader.BaseStream.Position = 26;
                    // Stopping below 274045 lets the last 4-byte read start at 274042, giving
                    // 68505 values.
                    while (binReader.BaseStream.Position < binReader.BaseStream.Length - 2)
                    {
                        data4byte.Add(binReader.ReadUInt32());
                    }
                    binReader.BaseStream.Position = 26;
                    // This pass ends when an 8-byte read at 274042 runs past the end of the
                    // stream. The EndOfStreamException below stops it with 34252 values, and
                    // because this pass comes last, the other lists are already complete.
                    while (binReader.BaseStream.Position < binReader.BaseStream.Length - 1)
                    {
                        data8byte.Add(binReader.ReadUInt64());
                    }
                }
                catch (EndOfStreamException)
                {
                }
            }
        }

        /// <summary>
        /// Returns every list position whose value equals the given one, in ascending order, or an
        /// empty list when nothing matches. Positions are list indexes, not file offsets.
        /// </summary>
        public List<int> findValueFromData1byte(uint value)
        {
            List<int> matchingIndexes = data1byte.Select((val, index) => new { Value = val, Index = index })
            .Where(v => v.Value.Equals(value))
            .Select(v => v.Index).ToList();

            return matchingIndexes;
        }

        /// <summary>
        /// Same search over the 2-byte list, where index i starts at file byte 26+2i.
        /// </summary>
        public List<int> findValueFromData2byte(uint value)
        {
            List<int> matchingIndexes = data2byte.Select((val, index) => new { Value = val, Index = index })
            .Where(v => v.Value.Equals(value))
            .Select(v => v.Index).ToList();
            return matchingIndexes;
        }

        /// <summary>
        /// Same search over the 4-byte list, where index i starts at file byte 26+4i.
        /// </summary>
        public List<int> findValueFromData4byte(uint value)
        {
            List<int> matchingIndexes = data4byte.Select((val, index) => new { Value = val, Index = index })
            .Where(v => v.Value.Equals(value))
            .Select(v => v.Index).ToList();

            return matchingIndexes;
        }

        /// <summary>
        /// Returns -1 unless the list has the 274020 entries a full ReadData gives. An index beyond
        /// the list still throws.
        /// </summary>
        public int getValueFromData1byte(int index)
        {
            if (data1byte.Count() == 274020)
            {
                return (int)data1byte[index];
            }
            return -1;
        }

        /// <summary>
        /// Returns -1 unless ReadData produced all 137010 two-byte values; callers store that -1 as
        /// a stat.
        /// </summary>
        public int getValueFromData2byte(int index)
        {
            if (data2byte.Count() == 137010)
            {
                return (int)data2byte[index];
            }
            return -1;
        }

        /// <summary>
        /// Returns -1 unless ReadData produced all 68505 four-byte values.
        /// </summary>
        public int getValueFromData4byte(int index)
        {
            if (data4byte.Count() == 68505)
            {
                return (int)data4byte[index];
            }
            return -1;
        }

        /// <summary>
        /// Builds text from the inclusive byte range, mapping each byte straight to the char with
        /// the same code. Every byte below 32 is dropped, so padding and control bytes vanish.
        /// Returns "error" when the list isn't fully loaded.
        /// </summary>
        public string getStringFromData1byte(int indexStart, int indexEnd)
        {
            if (data1byte.Count() == 274020)
            {
                StringBuilder stringBuilder = new StringBuilder();
                for (int i = indexStart; i <= indexEnd; i++)
                {
                    Char character = (char)data1byte[i];
                    if (character >= 32)
                    {
                        stringBuilder.Append(character);
                    }
                }
                return stringBuilder.ToString();
            }
            return "error";
        }

        /// <summary>
        /// Hands out the live data2byte list itself, which the next ReadData clears and refills.
        /// </summary>
        public List<UInt32> getData()
        {
            return data2byte;
        }

        public TeamStats getHomeTeamStats()
        {
            TeamStats homeTeam = new TeamStats();
            // Every team stat is one 2-byte value, and each home index has the visiting value
            // right after it. For example, home goalsTotal is at 3922 and visiting at 3923.
            homeTeam.team = getValueFromData2byte(4577);
            homeTeam.goalsPerioid1 = getValueFromData2byte(3914);
            homeTeam.goalsPerioid2 = getValueFromData2byte(3916);
            homeTeam.goalsPerioid3 = getValueFromData2byte(3918);
            homeTeam.goalsPerioid4 = getValueFromData2byte(3920);
            homeTeam.goalsTotal = getValueFromData2byte(3922);
            homeTeam.shotsPerioid1 = getValueFromData2byte(3904);
            homeTeam.shotsPerioid2 = getValueFromData2byte(3906);
            homeTeam.shotsPerioid3 = getValueFromData2byte(3908);
            homeTeam.shotsPerioid4 = getValueFromData2byte(3910);
            homeTeam.shotsTotal = getValueFromData2byte(3912);
            homeTeam.penaltyShots = getValueFromData2byte(3954);
            homeTeam.penaltyShotGoals = getValueFromData2byte(3956);
            homeTeam.oneTimersTotal = getValueFromData2byte(3960);
            homeTeam.oneTimerGoals = getValueFromData2byte(3962);
            homeTeam.oneTimerTries = getValueFromData2byte(3958);
            homeTeam.bodyChecks = getValueFromData2byte(3944);
            homeTeam.passes = getValueFromData2byte(3948);
            homeTeam.faceoffs = getValueFromData2byte(3926);
            homeTeam.penalties = getValueFromData2byte(3888);
            homeTeam.powerPlays = getValueFromData2byte(3886);
            homeTeam.powerPlayGoals = getValueFromData2byte(3884);
            homeTeam.powerPlayTime = getValueFromData2byte(3894);
            homeTeam.shortHandedGoals = getValueFromData2byte(3900);
            homeTeam.attackZone = getValueFromData2byte(3892);

            List<PlayerStats> playersStats = new List<PlayerStats>();
            int goalOffset = 8204;
            int assistOffset = 8256;
            int penaltyOffset = 8360;
            // Walks 25 player slots of 32 bytes each, i = 15058, 15090, ... 15826. Byte i is the
            // number, bytes i+8 to i+31 are the name, and a nonzero byte i+5 lets goals and
            // assists count. The three stat indexes advance by one per slot, so slot k reads goals
            // at 8204+k.
            for (int i = 15058; i <= 15826; i += 32)
            {
                PlayerStats playerStats = new PlayerStats();
                playerStats.number = getValueFromData1byte(i);
                playerStats.name = getStringFromData1byte(i + 8, i + 31);
                // Slots with a zero flag keep goals, assists and points at 0, yet penalty minutes
                // are read for every slot.
                if (getValueFromData1byte(i + 5) != 0)
                {
                    playerStats.goals = getValueFromData1byte(goalOffset);
                    playerStats.assists = getValueFromData1byte(assistOffset);
                    playerStats.points = playerStats.goals + playerStats.assists;
                }
                playerStats.penaltyMinutes = getValueFromData1byte(penaltyOffset);
                playersStats.Add(playerStats);

                goalOffset++;
                assistOffset++;
                penaltyOffset++;
            }
            // OrderByDescending is stable, so players tied on points and goals keep slot order.
            // All 25 slots stay in the list, including those with no stats.
            homeTeam.playersStats = playersStats.OrderByDescending(p => p.points).ThenByDescending(p => p.goals).ToList();
            return homeTeam;
        }

        /// <summary>
        /// Mirrors getHomeTeamStats with each 2-byte index one higher and the player slots at 16144
        /// to 16912. Its goal, assist and penalty bytes start 26 after the home ones, at 8230, 8282
        /// and 8386.
        /// </summary>
        public TeamStats getVisitingTeamStats()
        {
            TeamStats visitingTeam = new TeamStats();
            visitingTeam.team = getValueFromData2byte(4578);
            visitingTeam.goalsPerioid1 = getValueFromData2byte(3915);
            visitingTeam.goalsPerioid2 = getValueFromData2byte(3917);
            visitingTeam.goalsPerioid3 = getValueFromData2byte(3919);
            visitingTeam.goalsPerioid4 = getValueFromData2byte(3921);
            visitingTeam.goalsTotal = getValueFromData2byte(3923);
            visitingTeam.shotsPerioid1 = getValueFromData2byte(3905);
            visitingTeam.shotsPerioid2 = getValueFromData2byte(3907);
            visitingTeam.shotsPerioid3 = getValueFromData2byte(3909);
            visitingTeam.shotsPerioid4 = getValueFromData2byte(3911);
            visitingTeam.shotsTotal = getValueFromData2byte(3913);
            visitingTeam.penaltyShots = getValueFromData2byte(3955);
            visitingTeam.penaltyShotGoals = getValueFromData2byte(3957);
            visitingTeam.oneTimersTotal = getValueFromData2byte(3961);
            visitingTeam.oneTimerGoals = getValueFromData2byte(3963);
            visitingTeam.oneTimerTries = getValueFromData2byte(3959);
            visitingTeam.bodyChecks = getValueFromData2byte(3945);
            visitingTeam.passes = getValueFromData2byte(3949);
            visitingTeam.faceoffs = getValueFromData2byte(3927);
            visitingTeam.penalties = getValueFromData2byte(3889);
            visitingTeam.powerPlays = getValueFromData2byte(3887);
            visitingTeam.powerPlayGoals = getValueFromData2byte(3885);
            visitingTeam.powerPlayTime = getValueFromData2byte(3895);
            visitingTeam.shortHandedGoals = getValueFromData2byte(3901);
            visitingTeam.attackZone = getValueFromData2byte(3893);

            List<PlayerStats> playersStats = new List<PlayerStats>();
            int goalOffset = 8230;
            int assistOffset = 8282;
            int penaltyOffset = 8386;
            for (int i = 16144; i <= 16912; i += 32)
            {
                PlayerStats playerStats = new PlayerStats();
                playerStats.number = getValueFromData1byte(i);
                playerStats.name = getStringFromData1byte(i + 8, i + 31);
                if (getValueFromData1byte(i + 5) != 0)
                {
                    playerStats.goals = getValueFromData1byte(goalOffset);
                    playerStats.assists = getValueFromData1byte(assistOffset);
                    playerStats.points = playerStats.goals + playerStats.assists;
                }
                playerStats.penaltyMinutes = getValueFromData1byte(penaltyOffset);
                playersStats.Add(playerStats);

                goalOffset++;
                assistOffset++;
                penaltyOffset++;
            }
            visitingTeam.playersStats = playersStats.OrderByDescending(p => p.points).ThenByDescending(p => p.goals).ToList();
            return visitingTeam;
        }

        /// <summary>
        /// Scales the 4-byte value at index 40133 by 1/256 and truncates toward zero; before
        /// ReadData the -1 becomes 0.
        /// </summary>
        public List<int> getDebugData()
        {
            var values = new List<int> { (int)(0.00390625 * getValueFromData4byte(40133)) };
            return values;            
        }
    }

    /// <summary>
    /// tournament, game and player are left unset by the reader and filled by
    /// ButtonSendResults_Click just before serializing. Every other property comes from the save
    /// state.
    /// </summary>
    public class TeamStats
    {
        public string tournament { get; set; }

        public int game { get; set; }

        public string player { get; set; }

        public int team { get; set; }

        public int goalsPerioid1 { get; set; }

        public int goalsPerioid2 { get; set; }

        public int goalsPerioid3 { get; set; }

        public int goalsPerioid4 { get; set; }

        public int goalsTotal { get; set; }

        public int shotsPerioid1 { get; set; }

        public int shotsPerioid2 { get; set; }

        public int shotsPerioid3 { get; set; }

        public int shotsPerioid4 { get; set; }

        public int shotsTotal { get; set; }

        public int penaltyShots { get; set; }

        public int penaltyShotGoals { get; set; }

        public int oneTimerGoals { get; set; }

        public int oneTimersTotal { get; set; }

        public int oneTimerTries { get; set; }

        public int bodyChecks { get; set; }

        public int passes { get; set; }

        public int faceoffs { get; set; }

        public int penalties { get; set; }

        public int powerPlays { get; set; }

        public int powerPlayGoals { get; set; }

        public int powerPlayTime { get; set; }

        public int shortHandedGoals { get; set; }

        public int attackZone { get; set; }

        public List<PlayerStats> playersStats { get; set; }
    }

    /// <summary>
    /// points is computed as goals + assists when the slot flag is set and is never read from the
    /// file.
    /// </summary>
    public class PlayerStats
    {
        public int number { get; set; }

        public string name { get; set; }

        public int goals { get; set; }

        public int assists { get; set; }

        public int points { get; set; }

        public int penaltyMinutes { get; set; }
    }
}
