// Stand-in for the game's leaderboard server (ScoreManager's addScore/indexScore), a plain stand-in:
// listens on 127.0.0.1, keeps the scores it is sent in memory (lost when it stops).
// Usage: ScoreServer [port]  (or env SCORE_SERVER_PORT; default 5055). Point the game at it with
// RTS_SCORE_SERVER=http://127.0.0.1:PORT
using System.Net;
using System.Text;

var port = int.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("SCORE_SERVER_PORT") ?? "5055");
using var server = new ScoreServer.Server(port);
Console.WriteLine($"ScoreServer stand-in listening on http://127.0.0.1:{port}/");
Thread.Sleep(Timeout.Infinite);

namespace ScoreServer
{
    public sealed class Server : IDisposable
    {
        private sealed class Entry { public string Game, Guid, Name; public int Score; }

        private readonly HttpListener listener = new HttpListener();
        private readonly List<Entry> scores = new List<Entry>();

        public Server(int port)
        {
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            _ = Serve();
        }

        public void Dispose() => listener.Close();

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await listener.GetContextAsync(); } catch { return; }
                var body = Handle(ctx.Request, out var status);
                var bytes = Encoding.UTF8.GetBytes(body);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "text/plain; charset=utf-8";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        private string Handle(HttpListenerRequest req, out int status)
        {
            status = 200;
            var raw = req.RawUrl;
            var q = raw.IndexOf('?');
            var seg = (q < 0 ? raw : raw.Substring(0, q)).Split('/', StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToList();
            var at = seg.IndexOf("addScore");
            lock (scores)
            {
                // .../addScore/{game}/{guid}/{name}/{score}/0/?rnd=... : one entry per game and guid, latest name, best score.
                if (at >= 0 && seg.Count >= at + 5 && int.TryParse(seg[at + 4], out var score))
                {
                    var e = scores.Find(s => s.Game == seg[at + 1] && s.Guid == seg[at + 2]);
                    if (e == null) scores.Add(e = new Entry { Game = seg[at + 1], Guid = seg[at + 2] });
                    e.Name = seg[at + 3];
                    e.Score = Math.Max(e.Score, score);
                    return "OK";
                }
                // .../indexScore?gameName=&startIndex=&counter=[&playerGuid=]&rnd= : the reply LeaderboardDialog reads,
                // one line per row "rank|name|score|guid" (rank from 1, best first; the dialog draws fields 0-2 and
                // colours the row whose field 3 is the player's id). With a known playerGuid the page holding
                // that player is sent instead of the one at startIndex.
                if (seg.Count > 0 && seg[^1] == "indexScore")
                {
                    var query = System.Web.HttpUtility.ParseQueryString(q < 0 ? "" : raw.Substring(q));
                    int.TryParse(query["startIndex"], out var start);
                    if (!int.TryParse(query["counter"], out var counter) || counter <= 0) counter = 10;
                    var board = scores.Where(s => s.Game == query["gameName"]).OrderByDescending(s => s.Score).ToList();
                    var mine = board.FindIndex(s => s.Guid == query["playerGuid"]);
                    if (mine >= 0) start = mine - mine % counter;
                    var sb = new StringBuilder();
                    for (int i = Math.Max(start, 0); i < Math.Min(board.Count, start + counter); i++)
                        sb.Append($"{i + 1}|{board[i].Name}|{board[i].Score}|{board[i].Guid}\n");
                    return sb.ToString();
                }
            }
            status = 404;
            return "not found";
        }
    }
}
