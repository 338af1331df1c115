/*
 * Shows the credits scene and closes the game on any frame where Escape is held, checking this
 * before the base screen activity runs.
 */
using FlatRedBall;
using FlatRedBall.Input;
using Microsoft.Xna.Framework.Input;

namespace InnerDemons.Screens
{
	class IDCredits : Screen
	{
        public IDCredits()
            : base("Content\\Screens\\IDCredits.scnx", "IDCredits")
        {
        }
        

        public override void Activity(bool firstTimeCalled)
        {
            
            if (InputManager.Keyboard.KeyDown(Keys.Escape))
            {
                FlatRedBallServices.Game.Exit();
            }

            base.Activity(true);
        }

		public override void Destroy()
		{
			base.Destroy();
		}

        
	}
}
