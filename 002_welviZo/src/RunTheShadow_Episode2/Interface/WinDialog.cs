/*
 * Scores a finished level, stores the result and animates the tally. Show takes time, stars and
 * score from ModelUI, saves the level's best stars and high score, unlocks the next level, and
 * records statistics and new achievements. Update and Draw rely on the thresholds, totals and
 * achievement list that Show fills, so Show must run first. Update then counts up the time, star
 * and bonus scores in turn, two seconds each, growing a progress bar toward the third score
 * threshold. It finally drains the bar while the soul-point counter rises. The buttons lead to the
 * next level, a restart or the main menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using welviZo;
using welviZo.Effects;
using welviZo.Graphics;
using welviZo.SceneSystem.Menu;
using welviZo.SceneSystem;
using RunTheShadow_Episode2.Game.Achivments;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using welviZo.Audio;
using RunTheShadow_Episode2.Game;
using Microsoft.Xna.Framework.Input;



namespace RunTheShadow_Episode2.Interface
{
	public class WinDialog : Dialog
	{
		/// <summary>
		/// Length of each counting step; currentProgress runs from 0 to 1 across it.
		/// </summary>
		readonly TimeSpan STEP_TIME = TimeSpan.FromMilliseconds(2000);
		/// <summary>
		/// Score points per soul point: a new high score of 2345 gives 2345 / 100 = 23 soul points.
		/// </summary>
		const int SOUL_POINT_MULTIPLIER= 100;
		/// <summary>
		/// Points per collected star, so three stars give 525. The star counter divides the shown
		/// star score back by this value.
		/// </summary>
		const int STAR_POINT_MULTIPLIER= 175;

		/// <summary>
		/// Working crop of the progress texture, rewritten each frame. origRectangle keeps the full
		/// size that the bar width is scaled from.
		/// </summary>
		Rectangle boundRectangle;
		Rectangle origRectangle;
		
		List<Achievement> currentAchievements;

		float currentProgress;
		/// <summary>
		/// Animation phase: 0 is the time score, 1 the star score, 2 the bonus score and 3 the bar
		/// drain. Step 3 never advances.
		/// </summary>
		int currentStep;

		/// <summary>
		/// Soul points shown in the counter: 50 for each threshold passed, plus one each time the
		/// drained total crosses another hundred.
		/// </summary>
		int spCount;
		
		/// <summary>
		/// Last whole soul value reached during the drain, used to detect each new hundred.
		/// </summary>
		int extraSPCounter = 0;
		int backWidth;
		
		TimeSpan currentTime;

		PlayerData data;
		public int EndGameScore;

		NamedSprite indicator1;
		NamedSprite indicator2;
		NamedSprite indicator3;
		
		NamedSprite progress;
		
		public int OldHighscore;
		public int OldStarCounter;

		/// <summary>
		/// The level's three score thresholds from GameVariables.Scores. The third one is placed at
		/// the full bar width.
		/// </summary>
		int oneBonus;
		int twoBonus;
		int threeBonus;
		/// <summary>
		/// Sum of the three displayed scores, compared with the thresholds each frame.
		/// </summary>
		int wholepoint;
		
		/// <summary>
		/// Set once a threshold is passed, so its 50 bonus and its indicator pulse happen only once
		/// per Show.
		/// </summary>
		bool oneBound;
		bool twoBound;
		bool threeBound;


		public int StarScore;

		SpriteText timeScore;
		SpriteText starScore;
		SpriteText bonusScore;
		SpriteText finalScore;

		SpriteText starCounter;
		SpriteText spCounter;


		public int TimeScore;
		public int TotalPoint;
		public int totalSoulPoints;

		public WinDialog (string name) : base (name)
		{

		}
		
		public override void Initialize ()
		{
			base.Initialize ();
			
			var background = new NamedSprite ("interface/dialog", true);
			background.Position = new Vector2 (400, 260);
			background.SetCenterOrigin ();
			AddChild (background);

			AddChild (new NamedSprite ("windialog/finalscoreheader", true) {
				Visible = true,
				Position = new Vector2 (400, 135),
			});

			var ribbon = new NamedSprite ("interface/ribbon", true) {
				Visible=true,
				Position=new Vector2(400, 70)
			};

			ribbon.SetCenterOrigin();

			AddChild(ribbon);

			var finishedHeader = new NamedSprite ("interface/headers", new Rectangle (0, 80, 580, 85)) {
				Visible=true,
				Position=new Vector2(400, 40),
				Scale=new Vector2(0.75f)
			};
			finishedHeader.SetCenterOrigin();
			AddChild(finishedHeader);

			AddChild(new NamedSprite ("windialog/winoverlay", true){ Position=new Vector2(400,300)});
			
			
			progress = new NamedSprite ("windialog/progress", false) {
				Position=new Vector2 (56, 208)
			};
			// Both start as the full texture crop. boundRectangle is then narrowed to show a
			// partial fill.
			origRectangle = boundRectangle = progress.TextureBound;
			
			AddChild (progress);

			indicator1 = new NamedSprite ("windialog/scoreindicator", true) {
				Position=new Vector2(160,222)
			};
			indicator2 = new NamedSprite ("windialog/scoreindicator", true) {
				Position=new Vector2(240,222)
			};
			indicator3 = new NamedSprite ("windialog/scoreindicator", true) {
				Position=new Vector2(360,222)
			};



			AddChilds (indicator1, indicator2, indicator3);

			var nextLevelButton = new Button ("mainmenu/squarebutton") {
				IsEnabled=true,
				Position = new Vector2(740,420),
				BaseScale=new Vector2(0.75f)

			};
			nextLevelButton.SetCenterOrigin();
			// Levels below 50 advance through LevelManager. From level 50 on, the world is reset
			// and the main menu runs. The dialog closes either way.
			nextLevelButton.Clicked += delegate(object s) {
				if (gartaZaSettings.Instance.CurrentLevel < 50) {
					if (gartaZaSettings.Instance.CurrentLevel < 30) {
						MoveToNextLevel ();
					} else if (gartaZaSettings.Instance.CurrentLevel < 50) {
						MoveToNextLevel ();
					}
				} else {
					// WE have reached the max Levels...
					GameWorld.Instance.State = GameState.Initialize;
					Director.RunTheScene("MainMenu");
				}
				Leave();
			};

			AddChild (nextLevelButton);

			nextLevelButton.AddChildAndControlByParent (new NamedSprite ("interface/play", true){ LocalScale=new Vector2(0.75f)},false);

			var restartButton = new Button ("mainmenu/squarebutton") {
				IsEnabled=true,
				Position=new Vector2(640,420),
				BaseScale=new Vector2(0.75f)
			};
			restartButton.SetCenterOrigin ();
			// Starts the same level again, since CurrentLevel is left unchanged.
			restartButton.Clicked += delegate(object s) {
				Leave ();
				GameWorld.Instance.State=GameState.Initialize;
				GameWorld.Instance.StartGame ();
			};

			AddChild (restartButton);
			restartButton.AddChildAndControlByParent (new NamedSprite ("interface/return", true){ LocalScale=new Vector2(0.75f)},false);

			var menuButton = new Button ("mainmenu/squarebutton") {
				IsEnabled=true,

				Position=new Vector2(540,420),
				BaseScale=new Vector2(0.75f)
			};
			menuButton.SetCenterOrigin ();
			menuButton.Clicked += delegate(object s) {
				GameWorld.Instance.State=GameState.Initialize;
				Director.RunTheScene ("MainMenu");
				Leave ();
			};

			menuButton.AddChildAndControlByParent (new NamedSprite ("interface/menu", true){ LocalScale=new Vector2(0.75f)},false);
			AddChild (menuButton);

			timeScore = new SpriteText ("font/arvo26") {
				Position = new Vector2 (400 + 60, 248),
				FontAlign = FontAlign.Right,
				Color = Color.Gray
			};

			starScore = new SpriteText ("font/arvo26") {
				Position = new Vector2 (400 + 60, 293),
				FontAlign = FontAlign.Right,
				Color = Color.Gray
			};

			bonusScore = new SpriteText ("font/arvo26") {
				Position = new Vector2 (400 + 60, 337),
				FontAlign = FontAlign.Right,
				Color = Color.Gray
			};

			finalScore = new SpriteText ("font/arvo26") {
				Position = new Vector2 (400, 160+2),
				FontAlign=FontAlign.Center,
				Color=Color.White
			};

			spCounter = new SpriteText ("font/arvo14") {
				Position=new Vector2(720,251),
				FontAlign=FontAlign.Right,
				Color=Color.White
			};
			starCounter = new SpriteText ("font/arvo14") {
				Position=new Vector2(720,301),
				FontAlign=FontAlign.Right,
				Color=Color.White
			};

			AddChilds (timeScore, starScore, bonusScore, finalScore, spCounter, starCounter);

			var facebookButton = new Button("mainmenu/squarebutton"){
				IsEnabled=true,
				Position=new Vector2(40,40),
				Scale=new Vector2(0.50f),
				BaseScale=new Vector2(0.60f)
			};
			facebookButton.SetCenterOrigin ();
			facebookButton.Clicked += delegate(object s)
			{
			} ;
			facebookButton.AddChildAndControlByParent(new NamedSprite("interface/facebook",true){ Scale=new Vector2(0.75f), ScaleByParent=true},false);
			AddChild(facebookButton);


			Visible = false;
		}

		/// <summary>
		/// Stores the next level number as current before starting the game, so StartGame loads
		/// that level.
		/// </summary>
		static void MoveToNextLevel ()
		{
			gartaZaSettings.Instance.CurrentLevel=LevelManager.Instance.MoveToNextLevel(gartaZaSettings.Instance.CurrentLevel);
			GameWorld.Instance.State=GameState.Initialize;
			GameWorld.Instance.StartGame ();
		}
		
		public override void Show ()
		{
			// Thresholds are stored per level in order, so level 1 reads row 0.
			oneBonus = GameVariables.Scores[gartaZaSettings.Instance.CurrentLevel-1][0];
			twoBonus = GameVariables.Scores[gartaZaSettings.Instance.CurrentLevel-1][1];
			threeBonus = GameVariables.Scores[gartaZaSettings.Instance.CurrentLevel-1][2];
			
			timeScore.Text = bonusScore.Text = starScore.Text = starCounter.Text = spCounter.Text = "0";
			finalScore.Text="0";
			currentStep = 0;
			currentProgress = 0f;
			currentTime = TimeSpan.Zero;
			// Zeroed here and then filled by SavePlayerProgress with the level's stored values,
			// before CheckAchivmentes compares against them.
			OldHighscore = OldStarCounter = 0;

			// Each marker sits at its threshold's share of the full bar. With the bar at x 56, a
			// 400-pixel texture and thresholds of 1000 and 3000, indicator1 lands at 56 - 10 + 400
			// × 1/3 ≈ 179.3.
			indicator1.X = progress.X - 10 + (origRectangle.Width) * ((float)oneBonus/threeBonus);
			indicator2.X = progress.X - 10 + (origRectangle.Width) * ((float)twoBonus/threeBonus);
			indicator3.X = progress.X - 10 + (origRectangle.Width) * ((float)threeBonus/threeBonus);

			indicator1.Scale = indicator2.Scale = indicator3.Scale = Vector2.One;

			oneBound = twoBound = threeBound =false;

			spCount = 0;
			

			// TotalPoint is computed after this, from the three scores just derived.
			CalculatingVariables ();

			TotalPoint = TimeScore + StarScore + EndGameScore;				
			progress.Color = Color.White;

			// The level label is created on the first Show; later calls only update its text.
			if(GetChildByName<SpriteText>("levelinfo")==null)
			{
				var levelInfo = new SpriteText("levelinfo",AssetsManager.Fonts["font/arvo18"])
				{
					Position=new Vector2(640,480-125),
					FontAlign=FontAlign.Center,
					Color=new Color(128,128,128)
				};
				AddChild(levelInfo);
			}

			GetChildByName<SpriteText>("levelinfo").Text=string.Format("Level     {0} - {1}",gartaZaSettings.Instance.CurrentChapter,gartaZaSettings.Instance.CurrentLevel);

			data = LevelManager.Instance.GetPlayerData(gartaZaSettings.Instance.CurrentLevel);

			// Soul points are recomputed only when this run beats the stored high score.
			// SavePlayerProgress and CheckAchivmentes credit them under the same condition.
			if(data.HighScore<TotalPoint)
			{
				totalSoulPoints=TotalPoint/SOUL_POINT_MULTIPLIER;
			}

			// Must come before CheckAchivmentes. It updates the stored stars and high score that
			// the chapter checks read, and it sets OldStarCounter and OldHighscore.
			SavePlayerProgress ();
			CheckAchivmentes ();
			base.Show ();
		}
		
		public override void Update (GameTime gameTime)
		{
			// Nothing advances while disabled, including the step timer.
			if (Enabled) {
				currentTime += gameTime.ElapsedGameTime;
				// Fraction of the current step that has elapsed. 1.3 seconds into a step gives
				// 0.65, and anything past 2 seconds stays at 1.
				currentProgress = MathHelper.Clamp ((float)(currentTime.TotalSeconds / STEP_TIME.TotalSeconds), 0f, 1f);

				if (currentStep == 0) {
					//Pontok számlálása
					timeScore.Text=((int)(TimeScore*currentProgress)).ToString();
				} else if (currentStep == 1) {
					starScore.Text=((int)(StarScore*currentProgress)).ToString();
					// The star count is derived from the displayed star score so that it rises
					// along with it: a shown score of 350 gives 2.
					starCounter.Text=(Convert.ToInt32(starScore.Text)/STAR_POINT_MULTIPLIER).ToString();
				} else if (currentStep == 2) {
					bonusScore.Text=((int)(EndGameScore*currentProgress)).ToString();
					
					// Captures the bar width reached by the end of counting, as the starting width
					// for the drain.
					backWidth = progress.TextureBound.Width;
				} else if (currentStep == 3) {
					// The bar shrinks linearly from that width to zero over the step.
					boundRectangle.Width = (int)(backWidth - backWidth * currentProgress);
					progress.TextureBound = boundRectangle;
					progress.Color = new Color(41, 171, 226);

					// Soul points reached so far during the drain. Each frame in which this whole
					// value changes adds one to spCount.
					int calculatedTotalSoul=(int)(currentProgress * TotalPoint/SOUL_POINT_MULTIPLIER);
					if (calculatedTotalSoul != extraSPCounter)
					{
						extraSPCounter = calculatedTotalSoul;
						spCount+=1;
					}
				}

				// While counting, the total is rebuilt from the displayed texts. The bar width is
				// the total's share of the third threshold: 1500 of 3000 on a 400-pixel texture
				// gives 200 pixels.
				if (currentStep < 3) {
					wholepoint = Convert.ToInt32 (timeScore.Text) + Convert.ToInt32 (starScore.Text) + Convert.ToInt32 (bonusScore.Text);
					finalScore.Text = (wholepoint).ToString ();
					boundRectangle.Width = (int)(origRectangle.Width*( (float)wholepoint/threeBonus));
					progress.TextureBound = boundRectangle;
				}


				
				// The test is strictly greater, so a total equal to a threshold does not count,
				// matching the star rating in SavePlayerProgress.
				if (wholepoint > oneBonus && !oneBound) {
					spCount += 50;
					oneBound = true;
					spCounter.Actions.Clear ();
					indicator1.Actions.Add (new ScaleToTwo (TimeSpan.FromSeconds (0.2), Vector2.One * 1.2f));
				}
				
				if (wholepoint > twoBonus && !twoBound) {
					spCount += 50;
					twoBound = true;
					spCounter.Actions.Clear ();
					indicator2.Actions.Add (new ScaleToTwo (TimeSpan.FromSeconds (0.2), Vector2.One * 1.2f));

				}
				
				if (wholepoint > threeBonus && !threeBound) {
					spCount += 50;
					threeBound = true;
					spCounter.Actions.Clear ();
					indicator3.Actions.Add (new ScaleToTwo (TimeSpan.FromSeconds (0.2), Vector2.One * 1.2f));
				}

				spCounter.Text = spCount.ToString ();
				
				
				// Steps 0 to 2 move on when full and restart the timer; step 3 stays at 1.
				if (currentStep < 3 && currentProgress >= 1f) {
					currentStep += 1;
					currentTime = TimeSpan.Zero;
				}
				

				base.Update (gameTime);
			}
		}
		
		public override void Draw ()
		{
			base.Draw ();
			
			int i = 0;
			// Achievements gained in this run, listed by CheckAchivmentes during Show, are drawn
			// in a row along the bottom, 200 pixels apart.
			foreach (var achievement in currentAchievements) {
				var pos = new Vector2 (100 + i * 200, 480-50);
				// The achievement's position among the controller's values selects its
				// 77-pixel-tall icon row in the atlas.
				int index = gartaZaSettings.Instance.AchivmentController.Achievements.Values.ToList ().IndexOf (achievement);
				Director.SpriteBatch.DrawCentered ("interface/achivbackground", pos, Color.White, 0, null, 0.7f);
				Director.SpriteBatch.DrawCentered ("interface/achivments", pos + new Vector2 (0, 15), Color.White, 0, new Rectangle (0, index * 77, 192, 77),0.7f);
				Director.SpriteBatch.DrawStringAligment (AssetsManager.Fonts ["font/arvo14"], achievement.Name, pos + new Vector2 (0, -25), Color.White, FontAlign.Center);
				i++;
			}
			// Each threshold passed shows a spinning star on its marker, turning faster for higher
			// thresholds.
			if (oneBound) {
				Director.SpriteBatch.DrawCentered ("game/star", indicator1.Position, Color.White, (float)Director.GameTime.TotalGameTime.TotalSeconds* 20, default(Rectangle?), 0.75f);
			}
			if (twoBound) {
				Director.SpriteBatch.DrawCentered ("game/star", indicator2.Position, Color.White, (float)Director.GameTime.TotalGameTime.TotalSeconds* 40, default(Rectangle?), 0.75f);
			}
			if (threeBound) {
				Director.SpriteBatch.DrawCentered ("game/star", indicator3.Position, Color.White, (float)Director.GameTime.TotalGameTime.TotalSeconds* 60, default(Rectangle?), 0.75f);
			}


		}
		
		public override void OnBackPressed ()				
		{
			// Back acts only while the dialog is visible, and then returns to the main menu as the
			// menu button does.
			if (Visible) {
				GameWorld.Instance.State = GameState.Initialize;
				Director.RunTheScene ("MainMenu");
				Leave ();
			}
		}


		
		public void CalculatingVariables ()
		{
			// Seconds are truncated and clamped to 0..600, and each remaining second scores three
			// points. 45.7 seconds gives (600 - 45) × 3 = 1665; ten minutes or more give 0.
			TimeScore=MathHelper.Clamp (600 - (int)ModelUI.Instance.LevelTime.TotalSeconds, 0, 600)*3;
			
			StarScore=ModelUI.Instance.CollectedStars*STAR_POINT_MULTIPLIER;
			
			EndGameScore = ModelUI.Instance.CurrentScore;
		}
		
		public void CheckAchivmentes ()
		{
			// Snapshot of the achievements already earned, taken before any new ones are granted,
			// so the difference can be found at the end.
			var oldAchivments = gartaZaSettings.Instance.AchivmentController.Achievements.Where (s => s.Value.IsAchived).ToList ();
			
			gartaZaSettings.Instance.StatisticManager.EarnGame ();
			
			
			// Only stars beyond the level's previous best count toward statistics: a best of 1 and
			// a run of 3 adds 2.
			if (OldStarCounter < ModelUI.Instance.CollectedStars) {
				gartaZaSettings.Instance.StatisticManager.EarnStars (ModelUI.Instance.CollectedStars - OldStarCounter);
			}

			if (OldHighscore < TotalPoint) {
				gartaZaSettings.Instance.StatisticManager.EarnSoulPoint (totalSoulPoints);
			}
			
			// A chapter achievement is granted once its levels hold 30 stars together.
			if (LevelManager.Instance.GetStarsForLevels (GameVariables.Chapters [0]) == 30) {
				gartaZaSettings.Instance.AchivmentController.EarnAchivment ("1Chapter");
			}
			if (LevelManager.Instance.GetStarsForLevels (GameVariables.Chapters [1]) == 30) {
				gartaZaSettings.Instance.AchivmentController.EarnAchivment ("2Chapter");
			}
			if (LevelManager.Instance.GetStarsForLevels (GameVariables.Chapters [2]) == 30) {
				gartaZaSettings.Instance.AchivmentController.EarnAchivment ("3Chapter");
			}
			if (LevelManager.Instance.GetStarsForLevels (GameVariables.Chapters [3]) == 30) {
				gartaZaSettings.Instance.AchivmentController.EarnAchivment ("4Chapter");
			}
			if (LevelManager.Instance.GetStarsForLevels (GameVariables.Chapters [4]) == 30) {
				gartaZaSettings.Instance.AchivmentController.EarnAchivment ("5Chapter");
			}

			Settings.SaveComponentsData ();
			// The statistics and achievements just earned are written with the progress.
			Settings.SaveSettings ();
			
			// New achievements are the earned entries that were not in the earlier snapshot.
			currentAchievements = gartaZaSettings.Instance.AchivmentController.Achievements.Where (s => s.Value.IsAchived && !oldAchivments.Contains (s)).Select (s => s.Value).ToList ();
		}

		void SavePlayerProgress ()
		{
			// The next level is unlocked whatever the result.
			var nextLevel = LevelManager.Instance.MoveToNextLevel (gartaZaSettings.Instance.CurrentLevel);
	
				// Set next level enabled
			LevelManager.Instance.PlayerData[nextLevel].Enabled = true;

				// SAVE Level DATA
			OldStarCounter = data.LevelStars;
			// The global star total grows only by the improvement over the level's previous best.
			if (data.LevelStars < ModelUI.Instance.CollectedStars) {
				gartaZaSettings.Instance.CollectedStars += ModelUI.Instance.CollectedStars - data.LevelStars;
				data.LevelStars = ModelUI.Instance.CollectedStars;
			}

			OldHighscore = data.HighScore;
			// OldHighscore keeps the previous best for CheckAchivmentes. Soul points are added
			// only for a new high score.
			if (data.HighScore < TotalPoint) {
				data.HighScore = TotalPoint;
						// SAVE SOUL POINT
				gartaZaSettings.Instance.CollectedPoints += totalSoulPoints;
			}
					// Save Stars (of the best score, so a weaker replay keeps them)
			if (data.HighScore > oneBonus) {
				data.Stars = 1;
			}
			if (data.HighScore > twoBonus) {
				data.Stars = 2;
			}
			if (data.HighScore > threeBonus) {
				data.Stars = 3;
			}
	
			LevelManager.Instance.SavePlayerData ();
			Settings.SaveSettings ();
		}

	}
}
