/*
 * Holds the player's saved progress and options as one shared object, serialized with
 * Newtonsoft.Json. Init installs a loaded copy as Instance and registers its achievement
 * controller as a writable component. The field initializers start a new player on level 1 of
 * chapter 1 with 1000 collected points.
 */
using Newtonsoft.Json;
using welviZo;
using RunTheShadow_Episode2.Game.Achivments;
using RunTheShadow_Episode2.Game.Managers;
using RunTheShadow_Episode2.welvizo;

namespace RunTheShadow_Episode2
{
	public class gartaZaSettings
	{
		public static gartaZaSettings Instance { get; private set; }

		public static void Init(gartaZaSettings settings)
		{
			Instance = settings;
			welviZo.Settings.Instance.WritableComponetns.Add(settings.AchivmentController);
		}

	    public bool TutoriaShowed = false;

	    public bool PowerUpTutoriaShowed = false;

		public int CurrentLevel = 1;

		public int CurrentChapter = 1;

		public int LevelPerChapter = 10;

		public bool ExtraChapterPurchased = true;

		public int CollectedStars = 0;

		public int CollectedPoints = 1000;

		public float PathLength = 60;

		public bool CheckFacebook = false;

        public bool CheckTwitter = false;

		public bool CheckReview = false;

        public bool FacebookFeedback = false;
        
		public bool AdsFree = false;

        public PowerUpManager PowerUpManager = new PowerUpManager();

        public string PlayerName = "gartaZa Player";

        public bool RunOnGamePage = false;

        /// <summary>
        /// JsonIgnore keeps these two fields out of the serialized settings, so each load starts
        /// them from their initializers; the achievement controller's data goes through the
        /// component data that Init registers it for.
        /// </summary>
        [JsonIgnore]
        public ScoreManager ScoreManager = new ScoreManager("runtheshadow");
	    [JsonIgnore]
	    public AchivmentController AchivmentController = new AchivmentController();
        public StatisticManager StatisticManager = new StatisticManager();

    }
}
