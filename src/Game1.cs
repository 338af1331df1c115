/*
 * Hosts the game on XNA and creates the graphics device manager. Initialize starts FlatRedBall,
 * the game settings and XACT audio, then opens the splash screen with the title screen queued
 * after it. Each frame, Update advances FlatRedBall and then the active screen, and Draw renders
 * through FlatRedBall.
 */
#region Using

using InnerDemons.Screens;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using FlatRedBall;
using FlatRedBall.Audio;
using FlatRedBall.Instructions;
using FlatRedBall.Graphics;

using FlatRedBall.Graphics.Animation;
using FlatRedBall.Graphics.Particle;
using FlatRedBall.Graphics.Model;
using Cursor = FlatRedBall.Gui.Cursor;
using GuiManager = FlatRedBall.Gui.GuiManager;
using FlatRedBall.Localization;
using FlatRedBall.Math.Geometry;

#endregion

namespace InnerDemons
{
	public class Game1 : Microsoft.Xna.Framework.Game
	{
        private GraphicsDeviceManager graphics;

        

		public Game1()
		{
            graphics = new GraphicsDeviceManager(this);

        }

		protected override void Initialize()
		{
            FlatRedBallServices.InitializeFlatRedBall(this, graphics);
            GameSettings.EnableFullScreen(graphics);
            GameSettings.InitGameSettings();

            // The three paths are the XACT settings file, wave bank and sound bank that
            // AudioManager.GetSound draws its sounds from.
            AudioManager.Initialize("Content\\IDAudio\\Win\\InnerDemonsSounds.xgs",
                "Content\\IDAudio\\Win\\IDMusic.xwb",
                "Content\\IDAudio\\Win\\IDSoundBank.xsb");

            // NextScreen is set before Start, so the splash screen already has a screen to hand
            // over to.
            FrbSplashScreen.NextScreen = "InnerDemons.Screens.IDTitleScreen";
            ScreenManager.Start(typeof(FrbSplashScreen).FullName);
		}

		protected override void Update(GameTime gameTime)
		{
            FlatRedBallServices.Update(gameTime);

            // Screen logic runs after FlatRedBall's update, so it sees this frame's input and
            // time.
            ScreenManager.Activity();

			base.Update(gameTime);
		}
		protected override void Draw(GameTime gameTime)
		{
			FlatRedBallServices.Draw();
            base.Draw(gameTime);
		}
    }
}
