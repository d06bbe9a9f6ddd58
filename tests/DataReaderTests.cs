/*
 * Builds a save-state image in memory, writes it to a uniquely named temp file and drives
 * DataReader through SetFilePath, ReadFileIntoMemory, VerifyFile and ReadData in that order. The
 * tests then check the TeamStats that DataReader returns. xUnit creates a new class instance for
 * each test, so every test starts from a zeroed buffer with the header text at the front. One test
 * checks that reading waits for a file that is written later, and another that a changed header
 * fails verification and leaves the stats at -1.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace NHL95_ScoreCollector.Tests
{
    /// <summary>
    /// Reads save states written into a temp folder the way MainWindow drives DataReader.
    /// </summary>
    public class DataReaderTests
    {
        private const int headerLength = 26;
        private readonly byte[] data = new byte[274047];

        public DataReaderTests()
        {
            Encoding.ASCII.GetBytes("ZSNES Save State File V0.6").CopyTo(data, 0);
        }

        // Index n of the 2-byte view is file offset 26 + 2n, little endian.
        private void SetWord(int index, int value)
        {
            // The value is truncated to 16 bits, so for example SetWord(4577, ...) writes file
            // offsets 9180 and 9181.
            BitConverter.GetBytes((ushort)value).CopyTo(data, headerLength + 2 * index);
        }

        private void SetByte(int index, int value)
        {
            // The byte view is offset by the header only, so SetByte(16144, 77) writes file offset
            // 16170.
            data[headerLength + index] = (byte)value;
        }

        private DataReader Read(out bool verified)
        {
            // A Guid name keeps tests that run in parallel from sharing one file in the temp
            // folder.
            string filePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zst");
            File.WriteAllBytes(filePath, data);
            try
            {
                DataReader dataReader = new DataReader();
                dataReader.SetFilePath(filePath);
                dataReader.ReadFileIntoMemory();
                // The verify result is captured, but ReadData still runs, so the bad-header test
                // can inspect what ReadData produces after a failed check.
                verified = dataReader.VerifyFile();
                dataReader.ReadData();
                return dataReader;
            }
            finally
            {
                // The reader is returned and asserted on after this delete, so the assertions
                // depend only on what was read into memory.
                File.Delete(filePath);
            }
        }

        [Fact]
        public void ReadsBothTeamsStats()
        {
            SetWord(4577, (int)TeamName.montreal);
            SetWord(4578, (int)TeamName.boston);
            SetWord(3914, 1);
            SetWord(3918, 2);
            SetWord(3922, 3);
            SetWord(3917, 1);
            SetWord(3921, 1);
            SetWord(3923, 2);
            SetWord(3912, 31);
            SetWord(3913, 24);
            SetWord(3894, 125);
            SetWord(3893, 400);
            SetByte(16144, 77);
            SetByte(16149, 1);
            SetByte(8230, 2);

            bool verified;
            DataReader dataReader = Read(out verified);
            TeamStats home = dataReader.getHomeTeamStats();
            TeamStats visiting = dataReader.getVisitingTeamStats();

            Assert.True(verified);
            Assert.Equal((int)TeamName.montreal, home.team);
            Assert.Equal((int)TeamName.boston, visiting.team);
            // Period 4 is expected to be 0 because its word is never set, while the total comes
            // from its own word.
            Assert.Equal(new[] { 1, 0, 2, 0, 3 }, new[] { home.goalsPerioid1, home.goalsPerioid2, home.goalsPerioid3, home.goalsPerioid4, home.goalsTotal });
            Assert.Equal(new[] { 0, 1, 0, 1, 2 }, new[] { visiting.goalsPerioid1, visiting.goalsPerioid2, visiting.goalsPerioid3, visiting.goalsPerioid4, visiting.goalsTotal });
            Assert.Equal(31, home.shotsTotal);
            Assert.Equal(24, visiting.shotsTotal);
            Assert.Equal(125, home.powerPlayTime);
            Assert.Equal(400, visiting.attackZone);
            // A team is expected to have 25 player entries even though only one slot is filled
            // here.
            Assert.Equal(25, visiting.playersStats.Count);
            Assert.Equal(77, visiting.playersStats[0].number);
            Assert.Equal(2, visiting.playersStats[0].goals);
        }

        [Fact]
        public void WaitsForSaveStateThatDoesNotExistYet()
        {
            string filePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zst");
            DataReader dataReader = new DataReader();
            dataReader.SetFilePath(filePath);
            // ReadFileIntoMemory runs on another task because it must block until the file
            // appears; the 200 ms sleep means the file is still absent when it starts.
            Task reading = Task.Run(() => dataReader.ReadFileIntoMemory());
            Thread.Sleep(200);
            File.WriteAllBytes(filePath, data);
            try
            {
                // Wait returns false after 5 seconds, so a reader that never returns fails the
                // test instead of hanging it.
                Assert.True(reading.Wait(5000));
                Assert.True(dataReader.VerifyFile());
            }
            finally
            {
                File.Delete(filePath);
            }
        }

        [Fact]
        public void PlayersCountOnlyFlaggedSlotsAndSortByPointsThenGoals()
        {
            // Slot 0: flagged, 1 goal and 2 assists, name padded with zeros around it.
            SetByte(15058, 9);
            SetByte(15063, 1);
            // The name starts 9 bytes after the slot's number byte; slots are 32 bytes apart.
            Encoding.ASCII.GetBytes("J. DOE").CopyTo(data, headerLength + 15058 + 9);
            SetByte(8204, 1);
            SetByte(8256, 2);
            // Slot 1: not flagged, so its goals and assists are not counted; penalty minutes are.
            SetByte(15090, 4);
            SetByte(8205, 5);
            SetByte(8257, 5);
            SetByte(8361, 6);
            // Slot 2: flagged, the same 3 points as slot 0 but with more goals.
            SetByte(15122, 12);
            SetByte(15127, 1);
            // Slot 2 has 3 goals and 0 assists, so it reaches 3 points like slot 0 (1+2) and is
            // expected to sort first on the goals tie-break.
            SetByte(8206, 3);

            bool verified;
            TeamStats home = Read(out verified).getHomeTeamStats();

            PlayerStats first = home.playersStats[0];
            PlayerStats second = home.playersStats[1];
            PlayerStats unflagged = home.playersStats.Find(p => p.number == 4);
            Assert.Equal(new[] { 12, 3, 0, 3 }, new[] { first.number, first.goals, first.assists, first.points });
            Assert.Equal(new[] { 9, 1, 2, 3 }, new[] { second.number, second.goals, second.assists, second.points });
            Assert.Equal("J. DOE", second.name);
            Assert.Equal(new[] { 0, 0, 0, 6 }, new[] { unflagged.goals, unflagged.assists, unflagged.points, unflagged.penaltyMinutes });
        }

        [Fact]
        public void OtherHeaderFailsVerifyAndStatsAreMinusOne()
        {
            // Changing only the first header byte is enough to make verification fail.
            data[0] = (byte)'X';
            // This goal is set but expected to come back as -1, which shows that a failed check
            // discards every stat.
            SetWord(3922, 3);

            bool verified;
            DataReader dataReader = Read(out verified);
            TeamStats home = dataReader.getHomeTeamStats();

            Assert.False(verified);
            Assert.False(dataReader.verified);
            Assert.Equal(-1, home.team);
            Assert.Equal(-1, home.goalsTotal);
            Assert.Equal(-1, home.playersStats[0].number);
        }
    }
}
