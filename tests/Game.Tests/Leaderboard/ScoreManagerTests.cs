/*
 * Wraps ScoreManager's callback API in blocking helpers and checks ranking, paging and failure
 * against a score server on a free loopback port. Manager sets RTS_SCORE_SERVER only while the
 * manager is constructed, because that is when the manager reads it. Send and Download turn the
 * callback into a TaskCompletionSource result and wait at most 20 seconds. Rows come back as
 * "rank|name|score|guid", with a newline after each row.
 */
using System.Net;
using System.Net.Sockets;
using RunTheShadow_Episode2.welvizo;
using Xunit;

namespace Game.Tests.Leaderboard
{
    // ScoreManager against the stand-in score server (stubs/ScoreServer) on a free loopback port.
    internal static class Scores
    {
        public static int FreePort()
        {
            // Port 0 asks the OS for any free port; the listener is stopped straight away so the
            // score server can bind that port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        // ScoreManager builds its addresses from RTS_SCORE_SERVER when it is created.
        public static ScoreManager Manager(int port)
        {
            Environment.SetEnvironmentVariable("RTS_SCORE_SERVER", "http://127.0.0.1:" + port);
            // finally clears the variable even if construction throws, so it cannot affect
            // managers created later.
            try { return new ScoreManager("runtheshadow"); }
            finally { Environment.SetEnvironmentVariable("RTS_SCORE_SERVER", null); }
        }

        public static bool Send(ScoreManager m, string guid, string name, int score)
        {
            var done = new TaskCompletionSource<bool>();
            // TrySetResult, so a second callback call does not throw.
            m.SendScore(ok => done.TrySetResult(ok), new GameScore { Guid = guid, Name = name, Score = score });
            // WaitAsync throws TimeoutException if the callback never comes within 20 seconds.
            return done.Task.WaitAsync(TimeSpan.FromSeconds(20)).GetAwaiter().GetResult();
        }

        public static string Download(ScoreManager m, int startIndex = 0, string playerGuid = null)
        {
            var done = new TaskCompletionSource<string>();
            m.DownloadScore(s => done.TrySetResult(s), startIndex, playerGuid);
            return done.Task.WaitAsync(TimeSpan.FromSeconds(20)).GetAwaiter().GetResult();
        }
    }

    public class ScoreManagerTests
    {
        [Fact]
        public void SentScoresComeBackRankedInPagesOfTenAndByPlayerGuid()
        {
            var port = Scores.FreePort();
            using var server = new ScoreServer.Server(port);
            var m = Scores.Manager(port);
            for (int i = 1; i <= 12; i++)
                Assert.True(Scores.Send(m, "g" + i, "Player " + i, i * 100));

            // Twelve entries scoring 100 to 1200: the first page is the top ten by score, from g12
            // down to g3.
            var top = Scores.Download(m).Split('\n', StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(10, top.Length);
            Assert.Equal("1|Player 12|1200|g12", top[0]);
            Assert.Equal("10|Player 3|300|g3", top[9]);
            // Given g1's guid, the page starts at rank 11 and runs to the end: g2 with 200, then
            // g1 with 100, each row ending in a newline.
            Assert.Equal("11|Player 2|200|g2\n12|Player 1|100|g1\n", Scores.Download(m, 0, "g1"));
        }

        [Fact]
        public void UnreachableServerAnswersFalseAndNull()
        {
            // Nothing listens on the fresh port, so the send reports false and the download passes
            // null to its callback.
            var m = Scores.Manager(Scores.FreePort());
            Assert.False(Scores.Send(m, "g1", "Ann", 100));
            Assert.Null(Scores.Download(m));
        }
    }
}
