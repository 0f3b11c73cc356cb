namespace RunTheShadow_Episode2.Interface
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Xna.Framework;
    using RunTheShadow_Episode2.Game;
    using RunTheShadow_Episode2.Game.Managers;
    using RunTheShadow_Episode2.welvizo.Network;
    using welviZo;
    using welviZo.Abstracts;
    using welviZo.Graphics;
    using welviZo.SceneSystem.Menu;

    /// <summary>
    /// Power-up store. Soul points buy charges ("+") and the longer path, stars are exchanged for
    /// soul points, the full game goes through the store. The level is held while it is open.
    /// </summary>
    public class PowerUpDialog : Dialog
    {
        /// <summary>
        /// The path limit once "Longer" is bought (the default in gartaZaSettings is 60).
        /// </summary>
        public const float LONGER_PATH_LENGTH = 90;

        List<StoreItem>[] pages;
        int page;
        SpriteText points, stars, info;

        public PowerUpDialog(string name)
            : base(name)
        {
        }

        public override List<ITouch> Buttons
        {
            // The store items' buttons are their children, so they are collected too.
            get { return GetAllRecursiveChildren<ITouch>(); }
        }

        public override void Initialize()
        {
            var background = new NamedSprite("interface/dialog", true) { Position = new Vector2(400, 240) };
            AddChild(background);
            AddChild(new NamedSprite("powerup/buypowerup", true) { Position = new Vector2(400, 40) });
            AddChild(new NamedSprite("powerup/spbutton", true) { Position = new Vector2(600, 40), Scale = new Vector2(0.5f) });
            AddChild(new NamedSprite("powerup/starbutton", true) { Position = new Vector2(700, 40), Scale = new Vector2(0.5f) });
            points = new SpriteText("font/arvo14") { Position = new Vector2(620, 40), FontAlign = FontAlign.LeftCenter };
            stars = new SpriteText("font/arvo14") { Position = new Vector2(720, 40), FontAlign = FontAlign.LeftCenter };
            info = new SpriteText("font/arvo14") { Position = new Vector2(400, 360), Color = Color.Salmon };
            AddChild(points);
            AddChild(stars);
            AddChild(info);

            pages = new[]
            {
                new List<StoreItem>
                {
                    CreateItem("powerup/audiotrapicon", "mainmenu/rectanglebutton", "AudioTrap", 160),
                    CreateItem("powerup/unvisibleicon", "mainmenu/rectanglebutton", "Unvisible", 400),
                    CreateItem("powerup/flashbombicon", "mainmenu/rectanglebutton", "FlashBomb", 640)
                },
                new List<StoreItem>
                {
                    CreateItem("powerup/buygame", "powerup/purchase", "ExtraLevels", 100),
                    CreateItem("powerup/longer", "powerup/purchase", "LongerPath", 300),
                    CreateItem("powerup/reset", "powerup/purchase", "ResetStars", 500),
                    CreateItem("powerup/exchange", "powerup/starbutton", "Exchange", 700)
                }
            };

            var close = new Button("mainmenu/squarebutton") { IsEnabled = true, Position = new Vector2(400, 425), BaseScale = new Vector2(0.6f) };
            close.SetCenterOrigin();
            close.AddChildAndControlByParent(new NamedSprite("interface/play", true) { LocalScale = new Vector2(0.6f) });
            close.Clicked += s => Leave();
            AddChild(close);

            var arrow = new Button("powerup/arrow") { IsEnabled = true, Position = new Vector2(720, 425) };
            arrow.SetCenterOrigin();
            arrow.Clicked += s => ShowPage(1 - page);
            AddChild(arrow);

            // Every item is a child while Initialize runs, then only the first page stays.
            base.Initialize();
            ShowPage(0);
        }

        StoreItem CreateItem(string product, string button, string powerUpId, float x)
        {
            var item = new StoreItem(powerUpId, product, button, powerUpId) { Position = new Vector2(x, 220) };
            if (item.PowerUp.Countable)
            {
                item.UseIt.BaseScale = new Vector2(0.4f);
                item.UseIt.Caption = "USE";
                item.UseIt.Clicked += s => Select(item.PowerUp);
                item.IncreaseCount.Clicked += s => Buy(item.PowerUp);
            }
            else
            {
                item.UseIt.Clicked += s => Buy(item.PowerUp);
            }
            AddChild(item);
            return item;
        }

        public void ShowPage(int index)
        {
            page = index;
            foreach (var item in pages.SelectMany(p => p))
                RemoveChild(item);
            foreach (var item in pages[page])
                AddChild(item);
        }

        /// <summary>
        /// Selects a countable power-up for the HUD button and returns to the level.
        /// </summary>
        public void Select(PowerUp powerUp)
        {
            gartaZaSettings.Instance.PowerUpManager.SetCurrentPowerUp(powerUp.Id);
            Save();
            Leave();
        }

        /// <summary>
        /// Soul-point purchases are refused, with a message and nothing changed, when the points
        /// are short; the exchange needs one star.
        /// </summary>
        public void Buy(PowerUp powerUp)
        {
            var settings = gartaZaSettings.Instance;
            var manager = settings.PowerUpManager;
            info.Text = "";
            if (powerUp.Equals(manager.ExtraLevels))
            {
                BuyFullGame();
                return;
            }
            if (powerUp.Equals(manager.ExchangeStars))
            {
                // One collected star is traded for Cost soul points.
                if (settings.CollectedStars < 1)
                {
                    info.Text = "Not enough stars";
                    return;
                }
                settings.CollectedStars--;
                settings.CollectedPoints += powerUp.Cost;
            }
            else
            {
                if (powerUp.Used && !powerUp.Countable)
                    return;
                if (settings.CollectedPoints < powerUp.Cost)
                {
                    info.Text = "Not enough soul points";
                    return;
                }
                settings.CollectedPoints -= powerUp.Cost;
                if (powerUp.Countable)
                {
                    powerUp.Count++;
                }
                else if (powerUp.Equals(manager.LongerPath))
                {
                    settings.PathLength = LONGER_PATH_LENGTH;
                    powerUp.Used = true;
                }
                else if (powerUp.Equals(manager.ResetStars))
                {
                    // Each level's collected stars start from zero again, so winning it adds its
                    // stars to CollectedStars once more.
                    foreach (var data in LevelManager.Instance.PlayerData.Values)
                        data.LevelStars = 0;
                    LevelManager.Instance.SavePlayerData();
                }
            }
            Save();
        }

        void BuyFullGame()
        {
            IAPHONE.Instance.PurchaseProduct("FULL_GAME", (succes) =>
            {
                if (succes)
                {
                    gartaZaSettings.Instance.ExtraChapterPurchased = true;
                    gartaZaSettings.Instance.PowerUpManager.ExtraLevels.Used = true;
                    gartaZaSettings.Instance.AdsFree = true;
                    Save();
                    var mainMenu = Director.GetScene<MainMenu>("MainMenu");
                    if (mainMenu != null)
                        mainMenu.Refresh();
                }
                else
                {
                    info.Text = "Purchase not completed";
                }
            });
        }

        void Save()
        {
            Settings.Instance.GameSettings = gartaZaSettings.Instance;
            Settings.SaveSettings();
            Refresh();
        }

        public void Refresh()
        {
            points.Text = gartaZaSettings.Instance.CollectedPoints.ToString();
            stars.Text = gartaZaSettings.Instance.CollectedStars.ToString();
            foreach (var item in pages.SelectMany(p => p))
            {
                // The settings may have been reloaded since the item was built.
                item.PowerUp = gartaZaSettings.Instance.PowerUpManager.GetPowerUp(item.PowerUp.Id);
                item.Refresh();
            }
        }

        public override void Show()
        {
            // The level is held while the store is open (GameWorld runs it only in Play).
            GameWorld.Instance.State = GameState.Resume;
            info.Text = "";
            ShowPage(0);
            Refresh();
            GameControl.HideAdd();
            base.Show();
        }

        public override void Leave()
        {
            base.Leave();
            GameWorld.Instance.State = GameState.Play;
            GameControl.ShowAdd();
            var world = Parent as GameWorld;
            if (world != null)
                world.CheckHud();
        }

        public override void OnBackPressed()
        {
            Leave();
        }

        public override void Update(GameTime gameTime)
        {
            // PauseDialog opens the store and its slide-out sets Play when it ends, so the hold is
            // kept while the store is open.
            if (Enabled && GameWorld.Instance.State == GameState.Play)
            {
                GameWorld.Instance.State = GameState.Resume;
            }
            base.Update(gameTime);
        }
    }
}
