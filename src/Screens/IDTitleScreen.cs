/*
 * Shows a title scene and waits for Enter; Activity polls the key each frame and, once pressed,
 * finishes the screen with IDControls named as the next screen.
 */
using FlatRedBall;
using FlatRedBall.Graphics;
using FlatRedBall.Graphics.Animation;
using FlatRedBall.Input;
using FlatRedBall.Performance.Measurement;
using FlatRedBall.Screens;
using Texture2D = Microsoft.Xna.Framework.Graphics.Texture2D;
using FlatRedBall.Utilities;

namespace InnerDemons.Screens
{
	class IDTitleScreen : Screen
	{
		public IDTitleScreen() : base("Content\\Screens\\IDTitleScreen.scnx", "IDTitleScreen")
		{

		}

		public override void Activity(bool firstTimeCalled)
		{
            IsActivityOver();
			base.Activity (true);
		}

		public override void Destroy()
		{
			base.Destroy();
		}

        //goto controls level
        private void IsActivityOver()
        {
            // KeyPushed is true only on the frame the key goes down, so holding Enter triggers
            // once.
            if (InputManager.Keyboard.KeyPushed(Microsoft.Xna.Framework.Input.Keys.Enter))
            {
                IsActivityFinished = true;
                NextScreen = "InnerDemons.Screens.IDControls";
            }
        }
    }
}
