/*
 * Shows a dialog with a tutorial overlay chosen by the current level number: text, arrows that bob
 * with a sine wave, and game objects redrawn on top of the dialog. On level 1 it also animates a
 * sample path by feeding the points of TutorialPath to the player one at a time, paced by
 * pathTimer inside Draw. Show restarts that animation from the first point. Update closes the
 * dialog on a touch once it has fully appeared, but level 7 needs a double tap. Leave clears the
 * sample path from the player.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using welviZo;
using welviZo.Graphics;
using welviZo.SceneSystem;
using welviZo.SceneSystem.Menu;
using RunTheShadow_Episode2.Game;
using System;
using System.Linq;
using System.Net.Mime;

namespace RunTheShadow_Episode2.Interface
{
    public class TutorialDialog : Dialog
    {
        /// <summary>
        /// Screen points of the level 1 demo path, from the hero's side on the left to the right
        /// side of the screen. Draw hands them to the player one per step and loops back to the
        /// start after the last one.
        /// </summary>
        public Vector2[] TutorialPath = { new Vector2(66, 245), new Vector2(76, 218), new Vector2(93, 201), new Vector2(131, 190), new Vector2(171, 190), new Vector2(223, 192), 
            new Vector2(256, 206), new Vector2(326, 239), new Vector2(338, 251), new Vector2(364, 271), new Vector2(411, 312), new Vector2(434, 333), new Vector2(483, 360), new Vector2(545, 371), new Vector2(593, 371), new Vector2(616, 359), new Vector2(642, 331), new Vector2(650, 303), new Vector2(664, 258), new Vector2(688, 239), new Vector2(741, 243), new Vector2(763, 249), new Vector2(781, 259), new Vector2(788, 263) };
        /// <summary>
        /// Index of the last point handed to the player. It is advanced before use, so after Show
        /// the first point sent is TutorialPath[1].
        /// </summary>
        private int pathIndex;
        /// <summary>
        /// Time gathered since the last path step. Draw adds the frame's elapsed time to it until
        /// it reaches 0.2 s.
        /// </summary>
        private TimeSpan pathTimer;
        public TutorialDialog(string name) : base(name)
        {
        }

        public override void Show()
        {
            // Restarts the level 1 demo path from the beginning each time the dialog appears.
            pathIndex = 0;

            base.Show();
        }

        public override void Draw()
        {
            base.Draw();
            if (gartaZaSettings.Instance.CurrentLevel==1)
            {
                // The sine plus 1 runs from 0 to 2, and times 24 it runs from 0 to 48. So the
                // arrow sways between x 200 and 248, with a period of 2π/1.3, about 4.8 s.
                var s = (float)Math.Sin(Director.GameTime.TotalGameTime.TotalSeconds*1.3)+1f;               
                s*= 24;
                Director.SpriteBatch.Draw(AssetsManager.Textures["tutorial/arrow"], new Vector2(200 + s, 240), null, new Color(127, 127, 127), 0,
                    AssetsManager.Textures["tutorial/arrow"].GetCenter(), .5f, SpriteEffects.FlipHorizontally, 1);

                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], "Tap  on  your  hero,", new Vector2(400, 200), Color.White, FontAlign.Center);
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], "and draw a path to the Exit.", new Vector2(400, 280), Color.White, FontAlign.Center);
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo14"], "Remember, the length of the path you draw is limited.", new Vector2(400, 360), Color.Gray, FontAlign.Center);

                // Each step takes a little over 0.2 s: time builds up while below the limit, and
                // the frame that reaches it advances one point and resets the timer. With 24
                // points, one pass of the path takes roughly 5 s.
                if (pathTimer < TimeSpan.FromSeconds(.2))
                {
                    pathTimer += Director.GameTime.ElapsedGameTime;
                }
                else
                {
                    pathIndex++;
                    pathTimer = TimeSpan.Zero;
                    // After the last point (index 23), the index wraps to 0 and point 0 is sent
                    // with the extra argument true, so each loop begins differently from an
                    // ordinary step.
                    if (pathIndex >= TutorialPath.Count())
                    {
                        pathIndex = 0;
                        ModelUI.Instance.Player.AddPointsToPath(TutorialPath[pathIndex], true);
                    }
                    else
                    {
                        ModelUI.Instance.Player.AddPointsToPath(TutorialPath[pathIndex]);


                    }
                }
                // The player and its path are drawn after the dialog so that the demo shows above
                // it.
                ModelUI.Instance.Player.Draw();
                ModelUI.Instance.DrawPath();
            }
            else if (gartaZaSettings.Instance.CurrentLevel == 2)
            {
                // Redraws the level's Bonus objects above the overlay so the stars the text
                // mentions stay visible.
                foreach (Bonus child in ModelUI.Instance.GetChildsByType<Bonus>())
                {
                    child.Draw();
                }
                // Here s runs from 0 to 20. The arrows drawn at y 210 − s and 300 + s move apart
                // and back together, with one pair near each screen edge (x 100 and 700).
                var s = (float)Math.Sin(Director.GameTime.TotalGameTime.TotalSeconds * 1.3) + 1f;
                s *= 10;
                Director.SpriteBatch.Draw(AssetsManager.Textures["tutorial/arrow"], new Vector2(100, 210-s), null, new Color(127, 127, 127), MathHelper.ToRadians(-90),
                 AssetsManager.Textures["tutorial/arrow"].GetCenter(), .25f, SpriteEffects.None, 1);
                Director.SpriteBatch.Draw(AssetsManager.Textures["tutorial/arrow"], new Vector2(100, 300+s), null, new Color(127, 127, 127),MathHelper.ToRadians(90),
                    AssetsManager.Textures["tutorial/arrow"].GetCenter(), .25f, SpriteEffects.None, 1);
                Director.SpriteBatch.Draw(AssetsManager.Textures["tutorial/arrow"], new Vector2(700, 210 - s), null, new Color(127, 127, 127), MathHelper.ToRadians(-90),
                 AssetsManager.Textures["tutorial/arrow"].GetCenter(), .25f, SpriteEffects.None, 1);
                Director.SpriteBatch.Draw(AssetsManager.Textures["tutorial/arrow"], new Vector2(700, 300 + s), null, new Color(127, 127, 127), MathHelper.ToRadians(90),
                    AssetsManager.Textures["tutorial/arrow"].GetCenter(), .25f, SpriteEffects.None, 1);
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], "Collect stars during gameplay!", new Vector2(400, 200), Color.White, FontAlign.Center);
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], "This will score points and let you get bonuses.", new Vector2(400, 280), Color.White, FontAlign.Center);
                ModelUI.Instance.Player.Draw();
            }
            else if (gartaZaSettings.Instance.CurrentLevel == 3)
            {
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], "Stay in the shadows", new Vector2(400, 200), Color.White, FontAlign.Center);
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], "and avoid hitting walls.", new Vector2(400, 280), Color.White, FontAlign.Center);
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], "Guards can hear you and will chase you.", new Vector2(400, 360), Color.White, FontAlign.Center);
                ModelUI.Instance.Player.Draw();
            }
            else if (gartaZaSettings.Instance.CurrentLevel == 4)
            {               
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], "Manipulate GUARDS movment and look around speed", new Vector2(400, 200), Color.White, FontAlign.Center);
                // The blank runs in this line leave room for the player sprite at x 460 and the
                // speed arrow at x 560, both drawn on the same row (y 280).
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], "When you touch            or         ", new Vector2(400, 280), Color.White, FontAlign.Center);
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], "Guards will move faster", new Vector2(400, 360), Color.White, FontAlign.Center);
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], "Use this to trick them and avoid them.", new Vector2(400, 440), Color.White, FontAlign.Center);
                Director.SpriteBatch.DrawCentered("game/speedarrow", new Vector2(560, 280), Color.White, 0,scale:.45f);
                Director.SpriteBatch.DrawCentered(ModelUI.Instance.Player.Name, new Vector2(460, 280), Color.White);
            }
            else if (gartaZaSettings.Instance.CurrentLevel == 6)
            {
                var s = (float)Math.Sin(Director.GameTime.TotalGameTime.TotalSeconds * 1.3) + 1f;
                s *= 10;
                Director.SpriteBatch.Draw(AssetsManager.Textures["tutorial/arrow"], new Vector2(408, 400 - s), null, new Color(127, 127, 127), MathHelper.ToRadians(90),
                    AssetsManager.Textures["tutorial/arrow"].GetCenter(), .25f, SpriteEffects.None, 1);

                // Obstacles are redrawn above the dialog so the switch that the arrow points at
                // can be seen.
                foreach (Node child in ModelUI.Instance.ObstacleManager.Children)
                {
                    child.Draw();
                }
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], "Find and stick to switch and open exit.", new Vector2(400, 150), Color.White, FontAlign.Center);
                ModelUI.Instance.Player.Draw();
            }
            else if (gartaZaSettings.Instance.CurrentLevel == 7)
            {
                var s = (float)Math.Sin(Director.GameTime.TotalGameTime.TotalSeconds * 1.3) + 1f;
                s *= 10;
                // The three small arrows at x 505, 590 and 695 sit above the HUD drawn further
                // down, pointing at its power-up and soul point areas.
                Director.SpriteBatch.Draw(AssetsManager.Textures["tutorial/arrow"], new Vector2(505, 130-s), null, Color.White, MathHelper.ToRadians(-90),
                  AssetsManager.Textures["tutorial/arrow"].GetCenter(), .15f, SpriteEffects.None, 1);
                Director.SpriteBatch.Draw(AssetsManager.Textures["tutorial/arrow"], new Vector2(695, 130-s), null, new Color(127, 127, 127), MathHelper.ToRadians(-90),
                  AssetsManager.Textures["tutorial/arrow"].GetCenter(), .15f, SpriteEffects.None, 1);
                Director.SpriteBatch.Draw(AssetsManager.Textures["tutorial/arrow"], new Vector2(590, 130-s), null, new Color(127, 127, 127), MathHelper.ToRadians(-90),
                    AssetsManager.Textures["tutorial/arrow"].GetCenter(), .15f, SpriteEffects.None, 1);
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo14"], "SOUL POINTS", new Vector2(690, 200), new Color(41,171,226), FontAlign.Center);
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo14"], "POWER-UP", new Vector2(505, 200), Color.White, FontAlign.Center);
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo14"], "Collect and exchange", new Vector2(690, 230), new Color(41, 171, 226), FontAlign.Center);
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], "Audio Trap, Invisible, Flash Bomb, Longer Path", new Vector2(400, 410), Color.White, FontAlign.Center);
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], "Use these power-ups during Alcatraz Escape", new Vector2(400, 440), Color.White, FontAlign.Center);

                // The colour is scaled by s/10, which runs from 0 to 2. At 0 the prompt is fully
                // transparent, so the double tap hint pulses in step with the arrows.
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo26"], "- DOUBLE TAP -", new Vector2(400, 260), Color.LightGreen*(s/10f), FontAlign.Center);
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], "ON SCREEN TO ACTIVATE POWER-UP", new Vector2(400, 300), Color.LightGreen * (s / 10f), FontAlign.Center);

                // The power gauge, power-up icon and HUD frame are drawn last so they sit on top,
                // where the arrows and labels point.
                GameWorld.Instance.Power.Draw();
                GameWorld.Instance.PowerUpIcon.Draw();
                Director.SpriteBatch.DrawCentered(AssetsManager.Textures["interface/gamehud"], new Vector2(623, 38), Color.White);

            }
            else if (gartaZaSettings.Instance.CurrentLevel == 8)
            {
                var s = (float)Math.Sin(Director.GameTime.TotalGameTime.TotalSeconds * 1.3) + 1f;
                s *= 10;
                Director.SpriteBatch.Draw(AssetsManager.Textures["tutorial/arrow"], new Vector2(240 - s, 270), null, new Color(127, 127, 127), MathHelper.ToRadians(-180),
                    AssetsManager.Textures["tutorial/arrow"].GetCenter(), .25f, SpriteEffects.None, 1);

                // Redraws the obstacles so the movable one under the arrow stays visible above the
                // dialog.
                foreach (Node child in ModelUI.Instance.ObstacleManager.Children)
                {
                    child.Draw();
                }
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], "You can also move certain obstacles.", new Vector2(460, 210), Color.White, FontAlign.Center);
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], "Just touch and drag it anywhere you want.", new Vector2(460, 240), Color.White, FontAlign.Center);
                ModelUI.Instance.Player.Draw();
            }
            else if (gartaZaSettings.Instance.CurrentLevel == 19)
            {
                var s = (float)Math.Sin(Director.GameTime.TotalGameTime.TotalSeconds * 1.3) + 1f;
                s *= 10;
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], "Find and fit pipe obstacle if u want open gate.", new Vector2(400, 150), Color.White, FontAlign.Center);
                
                Director.SpriteBatch.Draw(AssetsManager.Textures["tutorial/arrow"], new Vector2(500, 200 - s), null, new Color(127, 127, 127), MathHelper.ToRadians(90),
                   AssetsManager.Textures["tutorial/arrow"].GetCenter(), .25f, SpriteEffects.None, 1);
                Director.SpriteBatch.Draw(AssetsManager.Textures["tutorial/arrow"], new Vector2(420, 400 - s), null, new Color(127, 127, 127), MathHelper.ToRadians(90),
                   AssetsManager.Textures["tutorial/arrow"].GetCenter(), .25f, SpriteEffects.None, 1);


                // Level 19 draws the obstacles but not the player. Levels with no branch here,
                // such as 5, show only the base dialog.
                foreach (Node child in ModelUI.Instance.ObstacleManager.Children)
                {
                    child.Draw();
                }
            }
        }

        public override void Update(GameTime gameTime)
        {
            TouchCollection tc = TouchPanel.GetState();
            // Input is ignored while the dialog is still animating in or out, and only a frame
            // with at least one active touch can close it.
            if (TransitionState == TransitionState.Showed && tc.Count > 0)
            {
                if (gartaZaSettings.Instance.CurrentLevel == 7)
                {
                    // On level 7 an ordinary touch is not enough; the frame's gestures must
                    // include a double tap, which matches the text drawn for that level.
                    if (Director.Input.Gestures.Any(s => s.GestureType == GestureType.DoubleTap)) Leave();
                }
                else
                    Leave();
            }
            // The base update runs on every frame, including the one that calls Leave, so the
            // dialog's transition keeps advancing.
            base.Update(gameTime);
        }

        public override void Leave()
        {
            // The sample path was drawn on the level's hero; it is dropped so the hero waits for
            // the player's own path.
            ModelUI.Instance.Player.ResetPath();
            base.Leave();
        }

        public override void OnBackPressed()
        {
            // Only above level 18 does the back button also mark the tutorial as shown. On lower
            // levels it just closes the dialog, like a touch.
            if (gartaZaSettings.Instance.CurrentLevel > 18)
            {
                gartaZaSettings.Instance.TutoriaShowed = true;
            }
            Leave();
        }
    }
}
