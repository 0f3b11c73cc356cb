using System.Reflection;
using System.Runtime.CompilerServices;
using RunTheShadow_Episode2.Interface;
using welviZo;
using Xunit;

namespace Game.Tests.Leaderboard
{
    public class LeaderboardDialogTests
    {
        // The rows the dialog keeps from the server's reply (ParseDownloadedData is what its download callbacks call).
        private static List<string> Parse(string reply)
        {
            var dialog = (LeaderboardDialog)RuntimeHelpers.GetUninitializedObject(typeof(LeaderboardDialog));
            var flags = BindingFlags.Instance | BindingFlags.NonPublic;
            typeof(LeaderboardDialog).GetMethod("ParseDownloadedData", flags).Invoke(dialog, new object[] { reply });
            return (List<string>)typeof(LeaderboardDialog).GetField("lines", flags).GetValue(dialog);
        }

        [Fact]
        public void FindMeReplyGivesRankNameScoreRowsWithThePlayersOwnRow()
        {
            var port = Scores.FreePort();
            using var server = new ScoreServer.Server(port);
            var m = Scores.Manager(port);
            var me = GlobalSettings.GetWindowsLiveAnonymousID();
            Assert.True(Scores.Send(m, "other", "Ann", 500));
            Assert.True(Scores.Send(m, me, "gartaZa Player", 300));

            var rows = Parse(Scores.Download(m, 0, me)).Select(l => l.Split('|')).ToList();
            Assert.Equal(2, rows.Count);
            Assert.Equal(new[] { "1", "Ann", "500" }, rows[0].Take(3));
            // The dialog draws fields 0-2 and colours the row whose field 3 is the player's id.
            Assert.Equal(new[] { "2", "gartaZa Player", "300", me }, rows[1]);
        }
    }
}
