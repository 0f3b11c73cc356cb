/*
 * Builds and animates the in-game pause overlay. Initialize creates the ribbon, the pause header,
 * the dialog slider and the buttons once. Show and Hide replay the entrance and exit animations
 * each time the dialog opens or closes. Show slides the bottom panel up and hands off to
 * ShowControls through an effect callback, which fades and scales the buttons in. Hide runs
 * HideControls and slides the panel down; only its end callback hides the dialog, returns the game
 * to Play and leaves. Sound toggling is passed to the scene named MainMenu.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;

using welviZo;
using welviZo.Asset;
using welviZo.BasicEntity;
using welviZo.Effects;
using welviZo.Graphics;
using welviZo.Helpers;
using welviZo.Input;
using welviZo.SceneSystem;
using welviZo.SceneSystem.Menu;

using RunTheShadow_Episode2.Interface;

namespace RunTheShadow_Episode2.Dialogs
{
	public class PauseDialog : Dialog
	{
		/// <summary>
		/// Panel that starts hidden. Show slides it from y 670 up to 510, and Hide slides it down
		/// to 700. Its effect queue carries the callbacks that drive the rest of the dialog.
		/// </summary>
		Sprite bottomSlider;

		Layer clickableLayer;
		NamedSprite header,pause;
		SpriteText levelInfo;

		Button mainmenu, powerUps;
		Button restart;
		Button resume;
		Button sound;
		SpriteText soundInfoText;


		public PauseDialog(string name)
			: base(name) {}


		public override void Initialize()
		{
			base.Initialize();

			bottomSlider = new Sprite("interface/dialog") {
				Visible = false
			};
			bottomSlider.SetCenterOrigin();
			AddChild(bottomSlider);

			header = new NamedSprite ("interface/ribbon",true) {
				Visible = true,
				Position = new Vector2(Parent.CenterX,330)
			};
			header.SetCenterOrigin ();
			AddChild (header);

			// Uses a 550 by 80 region of the headers sheet starting at y 480, drawn 30 pixels
			// above the ribbon.
			pause = new NamedSprite ("interface/headers", new Rectangle(0,480,550,80)) {
				Visible = true,
				Position = new Vector2(Parent.CenterX,300)
			};
			pause.SetCenterOrigin ();
			AddChild (pause);

			clickableLayer = new Layer("PauseLayer") {
				Visible = true
			};
			AddChild(clickableLayer);

			// Resume Button
			resume = new Button("mainmenu/squarebutton") {
				IsEnabled = true,
				OrigPosition = new Vector2(Parent.CenterX ,400),
				BaseScale = new Vector2(0.75f)
			};
			resume.SetCenterOrigin();
			// Resume sets the state to Play at once, and Hide's end callback sets it again when
			// the slide-out finishes.
			resume.Clicked += scene => {
				GameWorld.Instance.State = GameState.Play;
				Hide();
			};
			resume.AddChildAndControlByParent(new NamedSprite("interface/play",true){LocalScale = new Vector2(0.75f)});
			AddChild(resume);

			// Three square buttons sit 120 pixels apart on y 400: main menu left of centre, resume
			// centred, sound to the right.
			mainmenu = new Button("mainmenu/squarebutton") {
				IsEnabled = true,
				OrigPosition = new Vector2(Parent.CenterX - 120,400),
				BaseScale = new Vector2(0.75f)
			};
			mainmenu.SetCenterOrigin();
			// Calls Leave directly instead of Hide, so no exit animation runs, and the state is
			// set to Resume rather than Play.
			mainmenu.Clicked += scene => {
				GameWorld.Instance.State = GameState.Resume;
				Director.RunTheScene("ChapterMenu");
				Leave();
			};
			mainmenu.AddChildAndControlByParent(new NamedSprite("interface/menu",true){LocalScale = new Vector2(0.75f)});
			AddChild(mainmenu);

			// Sound Button
			sound = new Button("mainmenu/squarebutton") {
				IsEnabled = true,
				OrigPosition = new Vector2(Parent.CenterX+120 , 400),
				BaseScale = new Vector2(0.75f)
			};
			sound.SetCenterOrigin();
			sound.AddChildAndControlByParent(new NamedSprite("interface/sound",true){LocalScale = new Vector2(0.75f)});
			// Looks up the scene named MainMenu with Single, which throws if no scene or more than
			// one has that name. That scene then updates the sound settings, the info text and
			// this button's look.
			sound.Clicked += scene => {
				(Director.SceneList.Single(m => m.Name == "MainMenu") as MainMenu).CheckButtonSoundState(true,soundInfoText,false);
				(Director.SceneList.Single(m => m.Name == "MainMenu") as MainMenu).CheckTogleSoundState(sound);
			};
			AddChild(sound);

			soundInfoText = new SpriteText("font/arvo18") {
				Opacity = 0,
				Position = Position = new Vector2(335,680),
				FontAlign = FontAlign.LeftCenter
			};

			powerUps = new Button("mainmenu/rectanglebutton","Power Ups","font/arvo14") {
				IsEnabled = true,
				Position = new Vector2(675, 445),
				BaseScale = new Vector2(0.55f,0.55f)
			};
			powerUps.SetCenterOrigin();
			// Hides this dialog before showing the power-up dialog, so Hide's end callback still
			// sets the state to Play and calls Leave.
			powerUps.Clicked += scene => {
				Hide();
				GameWorld.Instance.powerUpDialog.Show();
			};
			AddChild(powerUps);
			AddChild(soundInfoText);
		}

		public override void OnBackPressed()
		{
			// Back presses are ignored while the dialog is still animating in or out, so a second
			// Hide cannot start over a running one.
			if(TransitionState == TransitionState.Showed)
			{
				Hide();
			}
		}

		public override void Draw()
		{
			// Draw and Update return early for a hidden or disabled dialog and skip the base pass
			// entirely.
			if(Visible == false)
			{
				return;
			}
            
			base.Draw();
		}


		public override void Show()
		{
			// Drops fades and moves left over from an earlier Hide so they do not run alongside
			// the new entrance animations.
			foreach (var child in Children) {
				child.Actions.Clear();
			}

			// HideControls moves buttons 100 pixels down from wherever they are, so powerUps is
			// put back at (675, 445) here; without this, each reopen would leave it lower.
			powerUps.Position = Position = new Vector2(675, 445);

			// These three stay invisible until ShowControls, while powerUps is only set to zero
			// opacity.
			resume.Visible = sound.Visible = mainmenu.Visible = false;

			this.powerUps.Opacity = this.mainmenu.Opacity = this.sound.Opacity = this.resume.Opacity = 0;
			// All three share resume's original y of 400, undoing the drop from the last
			// HideControls.
			this.sound.Y = this.mainmenu.Y = this.resume.Y = this.resume.OrigPosition.Y;

			bottomSlider.Visible = true;
			bottomSlider.Position = new Vector2(Parent.CenterX,670);
			bottomSlider.Color = Color.White;

			// ShowControls is queued after the slide-up MoveTo in the slider's effect collection
			// rather than called here.
			var effectTransitionHalfWay = new EffectCallMethod(s => ShowControls());
			var effectCollection = new EffectCollection(new Effect[] { new MoveTo(TimeSpan.FromSeconds(.5),new Vector2(Parent.CenterX, 510)) ,effectTransitionHalfWay });
			bottomSlider.ClearActions();
			bottomSlider.Actions.Add(effectCollection);

			// The sound button is greyed only when both sound effects and music are off.
			if(Settings.Instance.SoundFxEnabled == false && Settings.Instance.MusicIsEnabled == false)
			{
				sound.State = ButtonStatus.ClickableGray;
			}

			header.Opacity = pause.Opacity = 0;

			header.Actions.Add(new FadeIn(TimeSpan.FromSeconds(.6f)));
			pause.Actions.Add(new FadeIn(TimeSpan.FromSeconds(.6f)));

			// The level label is created on the first Show and found by name after that. Its text
			// is refreshed every time, e.g. chapter 2, level 5 gives "Level     2 - 5".
			if(GetChildByName<SpriteText>("levelinfo") == null) {
				levelInfo = new SpriteText("levelinfo", AssetsManager.Fonts["font/arvo18"]) {
					Position = new Vector2(Director.Center.X, 460),
					FontAlign = FontAlign.Center,
					Opacity = 0,
					Color = new Color(128,128,128)
				};
				AddChild(levelInfo);
			}
			GetChildByName<SpriteText>("levelinfo").Text = string.Format("Level     {0} - {1}",RunTheShadow_Episode2.gartaZaSettings.Instance.CurrentChapter,RunTheShadow_Episode2.gartaZaSettings.Instance.CurrentLevel);
			GetChildByName<SpriteText>("levelinfo").Opacity = 0;

			// HideAdd here is paired with ShowAdd at the end of Hide.
			GameControl.HideAdd ();
			base.Show();
		}

		public void Hide()
		{
			// Removes the slider's pending effects, including a ShowControls callback not yet
			// reached, before the exit slide is queued.
			bottomSlider.ClearActions();

			HideControls();
			// Visibility, game state and Leave change only in this callback after the 0.65 s slide
			// to y 700, so the dialog stays drawn while it exits.
			var effectTransitionHalfWay = new EffectCallMethod(s => {
				Visible = false;
				GameWorld.Instance.State = GameState.Play;
				Leave();
			});
			var effectCollection = new EffectCollection(new Effect[] { new MoveTo(TimeSpan.FromSeconds(.65f) ,new Vector2(Parent.CenterX, 700)),effectTransitionHalfWay });
			bottomSlider.Actions.Add(effectCollection);
			GameControl.ShowAdd ();
		}
		public void ShowControls(){
			resume.Visible =  true;
			// Buttons fade in while scaling elastically to 0.75, their base scale. The label
			// scales to 1, and powerUps fades over 1.2 s instead of 0.6.
			resume.Actions.Add(new Spawn(new Effect[] { new FadeIn(TimeSpan.FromSeconds(.6f)), new EaseElasticOut(new ScaleToTwo(TimeSpan.FromSeconds(0.6f), new Vector2(0.75f)),0.3f) })); 

			mainmenu.Visible =  true;
			mainmenu.Actions.Add(new Spawn(new Effect[] { new FadeIn(TimeSpan.FromSeconds(.6f)), new EaseElasticOut(new ScaleToTwo(TimeSpan.FromSeconds(0.6f), new Vector2(0.75f)),0.3f) })); 

			sound.Visible =  true;
			sound.Actions.Add(new Spawn(new Effect[] { new FadeIn(TimeSpan.FromSeconds(.6f)), new EaseElasticOut(new ScaleToTwo(TimeSpan.FromSeconds(0.6f), new Vector2(0.75f)),0.3f) }));


			GetChildByName<SpriteText>("levelinfo").Actions.Add(new Spawn(new Effect[] { new FadeIn(TimeSpan.FromSeconds(.6f)), new EaseElasticOut(new ScaleToTwo(TimeSpan.FromSeconds(0.6f), new Vector2(1f)),0.3f) }));

			powerUps.Actions.Add (new Spawn(new Effect[] { new FadeIn(TimeSpan.FromSeconds(1.2f)), new EaseElasticOut(new ScaleToTwo(TimeSpan.FromSeconds(0.6f), powerUps.BaseScale),0.3f) }));

		}

		public void HideControls(){
			mainmenu.Actions.Add(new FadeOut (TimeSpan.FromSeconds(.5)));
			resume.Actions.Add(new FadeOut (TimeSpan.FromSeconds(.5)));
			sound.Actions.Add(new FadeOut (TimeSpan.FromSeconds(.5)));
			header.Actions.Add(new FadeOut (TimeSpan.FromSeconds(.5)));
			pause.Actions.Add(new FadeOut (TimeSpan.FromSeconds(.5)));
			powerUps.Actions.Add(new FadeOut (TimeSpan.FromSeconds(.5)));

			// Moves are relative to the current position, e.g. resume at y 400 ends at y 500; Show
			// resets this. The level label only fades and never moves.
			powerUps.Actions.Add(new MoveTo(TimeSpan.FromSeconds(.75),powerUps.Position+new Vector2 (0,100)));
			mainmenu.Actions.Add(new MoveTo(TimeSpan.FromSeconds(.75),mainmenu.Position+new Vector2 (0,100)));
			resume.Actions.Add(new MoveTo(TimeSpan.FromSeconds(.75),resume.Position+new Vector2 (0,100)));
			sound.Actions.Add(new MoveTo(TimeSpan.FromSeconds(.75),sound.Position+new Vector2 (0,100)));

			GetChildByName<SpriteText>("levelinfo").Actions.Add(new FadeOut (TimeSpan.FromSeconds(.5)));
		}

		public override void Update(GameTime gameTime)
		{
			if(Enabled == false)
			{
				return;
			}

			base.Update(gameTime);
		}
	}
}
