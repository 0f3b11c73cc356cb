/*
 * Leaderboard dialog: each Show clears the rows, sends the player's summed high score and
 * downloads the board in parallel, and the download callback fills lines from the text response.
 * Draw splits each line on '|' and lays out three columns, highlighting the row whose fourth field
 * matches the device's anonymous ID. The downloading flag, shared between the callbacks and Draw,
 * chooses between a "Download Data" message and the rows. FIND ME downloads again with extra
 * arguments, and Change Name opens the system keyboard; its callback saves the name, sends the
 * score and calls Show again to reload.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using welviZo;
using welviZo.Graphics;
using welviZo.Network;
using welviZo.SceneSystem.Menu;
using RunTheShadow_Episode2.Game;
using RunTheShadow_Episode2.welvizo;
using System.Linq;
using System.IO;
using System;

namespace RunTheShadow_Episode2.Interface
{
    public class LeaderboardDialog : Dialog
    {
        /// <summary>
        /// Set before a request and cleared by the download callback. While true, Draw shows
        /// "Download Data" instead of rows.
        /// </summary>
        private bool downloading;
        /// <summary>
        /// Holds one entry per response line. Show and SendPlayerScore clear it, and
        /// ParseDownloadedData replaces it with a new list.
        /// </summary>
        private List<string> lines = new List<string>();

        public LeaderboardDialog(string name) : base(name)
        {
        }

        public override void OnBackPressed()
        {
            Leave();
        }

        public override void Initialize()
        {
            var spriteBg = new NamedSprite("interface/dialog") {Position = new Vector2(400, 260)};
            spriteBg.SetCenterOrigin();
            AddChild(spriteBg);

            var okButton = new Button("mainmenu/squarebutton")
            {
                IsEnabled = true,
                OrigPosition = new Vector2(740f, 420f),
                BaseScale = new Vector2(0.75f)
            };
            okButton.SetCenterOrigin();
            // The corner button closes the dialog through the same path as the back key.
            okButton.Clicked += s => { OnBackPressed(); };
            var spriteOk = new NamedSprite("interface/play") {LocalScale = new Vector2(0.75f)};
            okButton.AddChildAndControlByParent(spriteOk);

            AddChild(okButton);

           
            var findMe = new Button("mainmenu/rectanglebutton", "FIND ME", "font/arvo14")
            {
                IsEnabled = true,
                Position = new Vector2(400f, 445f),
                BaseScale = new Vector2(0.7f, 0.6f)
            };
            findMe.SetCenterOrigin();

            AddChild(findMe);


            findMe.Clicked +=
                sender =>
                {
                    FindMe();

                };
            var changeName = new Button("mainmenu/rectanglebutton", "Change Name", "font/arvo14")
            {
                IsEnabled = true,
                Position = new Vector2(150f, 445f),
                BaseScale = new Vector2(0.7f, 0.6f)
            };
            changeName.SetCenterOrigin();
            // The keyboard opens prefilled with the current name; the result arrives
            // asynchronously in KeyboardCallBack.
            changeName.Clicked += sender => Guide.BeginShowKeyboardInput(PlayerIndex.One, "Change Name",
                "Your name on the leaderboard", gartaZaSettings.Instance.PlayerName, KeyboardCallBack, null);

            AddChild(changeName);



            base.Initialize();


        }

        /// <summary>
        /// Same download as Show, but passing 0 and the device's anonymous ID. A null or empty
        /// response clears downloading and keeps the old lines, so Draw keeps showing them, or the
        /// error message if there were none.
        /// </summary>
        private void FindMe()
        {
            downloading = true;
            gartaZaSettings.Instance.ScoreManager.DownloadScore(s =>
            {
                downloading = false;
                if (!string.IsNullOrEmpty(s))
                {
                    ParseDownloadedData(s);
                }
            },0, welviZo.GlobalSettings.GetWindowsLiveAnonymousID());
        }

        /// <summary>
        /// The score upload and the download start together without waiting on each other, and
        /// base.Show runs only after both requests have been started.
        /// </summary>
        public override void Show()
        {
            downloading = true;
            lines.Clear();
            SendPlayerScore(); 
            gartaZaSettings.Instance.ScoreManager.DownloadScore(s =>
            {
                downloading = false;
                if (!string.IsNullOrEmpty(s))
                {
                   
                    ParseDownloadedData(s);
                }
            });

            base.Show();
        }

        /// <summary>
        /// StringReader.ReadLine accepts both "\n" and "\r\n" endings, and a final newline adds no
        /// empty entry. For example, "1|Ann|900\n2|Bob|850\n" gives two lines.
        /// </summary>
        void ParseDownloadedData(string s)
        {
            lines = new List<string>();
            using (StringReader sr = new StringReader(s))

            {   
                string line = string.Empty;
                do
                {
                    line = sr.ReadLine();
                    if (line != null)
                        lines.Add(line);

                } while (line != null);
            }
        }
        
        /// <summary>
        /// Order matters: fade layer, then the dialog's children, then the ribbon, header and
        /// overlay textures over them, then the text.
        /// </summary>
        public override void Draw()
        {

            FadeLayer.Draw();
            base.Draw();
            Director.SpriteBatch.DrawCentered(AssetsManager.Textures["interface/ribbon"], new Vector2(400, 70), Color.White);
            // Draws only the 550x80 region of the header atlas that starts at y 750.
            Director.SpriteBatch.DrawCentered(AssetsManager.Textures["interface/headers"],
                new Rectangle (0,750,550,80), new Vector2(380, 30), Color.White);
            Director.SpriteBatch.DrawCentered(AssetsManager.Textures["interface/leaderboardoverlay"],  new Vector2(400, 240) + new Vector2(0, 25), Color.White);
                
          
            // Rows are drawn only once a download has finished and returned at least one line;
            // one that ended with none shows "Download Error".
            if (!downloading && lines!=null && lines.Count > 0)
            {
               

                // Rows are spaced 22 px apart from y 170; for example, row 3 (i = 3) sits at y
                // 236.
                for (int i = 0; i < lines.Count; i++)
                {
                    var fields = lines[i].Split('|');
                    var rowColor = Color.White;
                    // A line with fewer than three fields draws the centred "Download Error"
                    // instead of a row, even when other lines are valid.
                    if (fields.Length >= 3)
                    {
                        // A row is orange only when it has a fourth field equal to this device's
                        // anonymous ID.
                        if (fields.Length > 3 && fields[3]== welviZo.GlobalSettings.GetWindowsLiveAnonymousID())
                        {
                            rowColor = Color.Orange;
                        }
                        Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo14"], fields[0],
                            new Vector2(140f, 170 + 22*i), rowColor, FontAlign.LeftCenter);
                        Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo14"], fields[1],
                            new Vector2(260f, 170 + 22 * i), rowColor, FontAlign.LeftCenter,null, 260);
                        Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo14"], fields[2],
                            new Vector2(575f, 170 + 22 * i), rowColor, FontAlign.LeftCenter);
                    }
                    else
                    {
                         Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], "Download Error",
                            new Vector2(400f, 240), Color.Orange, FontAlign.Center);
                    }
                }

            }
            else
            {
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], downloading ? "Download Data" : "Download Error",
                    new Vector2(400f, 240), Color.Orange, FontAlign.Center);
            }
         
        }


      
       

        public override void Update(GameTime gameTime)
        {
            // Base updating, and with it child input, runs only while the dialog is Enabled.
            if (Enabled)
                base.Update(gameTime);
        }

        private void KeyboardCallBack(IAsyncResult ar)
        {
            // A cancelled input (null) leaves the name as it was.
            var name = Guide.EndShowKeyboardInput(ar);
            if (name == null)
                return;
            // The name is stored and saved before the upload, so it persists even if the send
            // never calls back.
            gartaZaSettings.Instance.PlayerName = name;
            Settings.SaveSettings();
            // Show sends the score and downloads the board at once; the new name is sent first, so
            // the reload always finds it.
            gartaZaSettings.Instance.ScoreManager.SendScore(sent => Show(), new GameScore
            {
                Name = name,
                Guid = Settings.Instance.PlayerId,
                Score = LevelManager.Instance.PlayerData.Sum(s => s.Value.HighScore)
            });
        }





        /// <summary>
        /// Uploads the current name, player id, local time and the total of HighScore over all
        /// levels, for example 120 + 0 + 45 = 165. The send callback is empty, so Show does not
        /// wait for the upload to finish.
        /// </summary>
        void SendPlayerScore()
        {
            downloading = true;
            lines.Clear();
            var playerPoints = new GameScore
            {
                Name = gartaZaSettings.Instance.PlayerName,
                Guid =Settings.Instance.PlayerId,
                Date = DateTime.Now,
                Score = LevelManager.Instance.PlayerData.Sum(s => s.Value.HighScore)
            };
            downloading = true;

            gartaZaSettings.Instance.ScoreManager.SendScore(s =>
            {
                
            }
            , playerPoints);
           
        }
    }
}
