/*
 * Sends single scores to a remote score service over HTTP and fetches pages of scores from it.
 * Both calls build a request URL on the server base address, which is the RTS_SCORE_SERVER
 * environment variable or a built-in default. Each then starts an asynchronous WebClient download
 * and reports through a callback from the completion handler. The handler detaches itself once it
 * runs, and a cancelled request never invokes the callback.
 */
namespace RunTheShadow_Episode2.welvizo
{
    using System;
    using System.Collections.Generic;
    using System.Net;

    /// <summary>
    /// GameScore.
    /// </summary>
    public class GameScore
    {
        public string Name { get; set; }

        public string Guid { get; set; }

        public int Score { get; set; }

        /// <summary>
        /// Date is set when the object is created, not when it is sent.
        /// </summary>
        public DateTime Date = DateTime.Now;
    }

    /// <summary>
    /// Class score manager.
    /// </summary>
    public class ScoreManager
    {
        /// <summary>
        /// The game name.
        /// </summary>
        public string GameName = string.Empty;

        /// <summary>
        /// The environment variable is read as each ScoreManager's fields are initialized.
        /// </summary>
        private readonly string getScoreAdress = (Environment.GetEnvironmentVariable("RTS_SCORE_SERVER") ?? "http://scores.example") + "/service/index.php/controller/indexScore?";
        private readonly string putScoreAdress = (Environment.GetEnvironmentVariable("RTS_SCORE_SERVER") ?? "http://scores.example") + "/service/index.php/controller/addScore";

        /// <summary>
        /// Initializes a new instance of the <see cref="ScoreManager"/> class.
        /// </summary>
        /// <param name="gameName">Game name.</param>
        public ScoreManager(string gameName)
        {
            GameName = gameName;
        }

        public List<GameScore> GameScores { get; set; }

        /// <summary>
        /// Sends the score.
        /// </summary>
        /// <param name="gameScore">Game score.</param>
        public void SendScore(Action<bool> sendIsEnd, GameScore gameScore)
        {
            // The path carries the game name, player id, name, score and a literal 0. The current
            // time is appended as rnd, so each request URL differs.
            var url = String.Format("/{0}/{1}/{2}/{3}/{4}/?rnd=" + DateTime.Now, GameName, gameScore.Guid, gameScore.Name, gameScore.Score, 0, gameScore.Date);
            var address = new Uri(putScoreAdress + url);
            var client = new WebClient();
            // The handler is declared before it is assigned, so the lambda can remove itself from
            // the event.
            DownloadStringCompletedEventHandler completed = null;

            completed = (s, e) =>
            {
                client.DownloadStringCompleted -= completed;
                if (e.Cancelled)
                {
                    return;
                }

                // If the callback throws after receiving true, the catch invokes it a second time
                // with false.
                try
                {
                    if (e.Error == null)
                    {
                        sendIsEnd(true);
                    }
                    else
                    {
                        sendIsEnd(false);
                    }
                }
                catch
                {
                    sendIsEnd(false);
                }
            };
            client.DownloadStringCompleted += completed;
            client.DownloadStringAsync(address);
        }

        /// <summary>
        /// Downloads the score.
        /// </summary>
        public void DownloadScore(Action<string> result, int startIndex = 0, string playerGuid = null)
        {
            // counter is always 10, so each request asks for at most ten entries starting at
            // startIndex.
            var url = string.Format("gameName={0}&startIndex={1}&counter={2}", GameName, startIndex, 10);
            // playerGuid is added to the query only when it is non-empty.
            if (!string.IsNullOrEmpty(playerGuid))
            {
                url = url + string.Format("&playerGuid={0}", playerGuid);
            }

            url = url + "&rnd=" + DateTime.Now;
            var address = new Uri(getScoreAdress + url);
            var client = new WebClient();
            DownloadStringCompletedEventHandler completed = null;

            completed = (s, e) =>
            {
                client.DownloadStringCompleted -= completed;
                if (e.Cancelled)
                {
                    return;
                }

                try
                {
                    // Success passes the raw response text. An error, or an exception thrown while
                    // reporting, yields null instead.
                    if (e.Error == null)
                    {
                        result.Invoke(e.Result);
                    }
                    else
                    {
                        result.Invoke(null);
                    }
                }
                catch
                {
                    result.Invoke(null);
                }
            };
            client.DownloadStringCompleted += completed;
            client.DownloadStringAsync(address);
        }
    }
}
