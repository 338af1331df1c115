using FlatRedBall;
using FlatRedBall.Input;
using Microsoft.Xna.Framework.Input;

namespace InnerDemons.Screens
{
	class IDGameOver : Screen
	{
        public IDGameOver()
            : base("Content\\Screens\\IDGameOver.scnx", "IDGameOver")
        {
        }
        

        public override void Activity(bool firstTimeCalled)
        {
            IsActivityOver();

            base.Activity(true);
        }

		public override void Destroy()
		{
			base.Destroy();
		}


        //Checks to see if user has hit enter.. if so switch to elevator screen
        /// <summary>
        /// Enter is checked before Escape, so pushing both in the same frame still exits the game
        /// instead of moving on.
        /// </summary>
        private void IsActivityOver()
        {
            if (InputManager.Keyboard.KeyPushed(Keys.Enter))
            {
                IsActivityFinished = true;
                NextScreen = "InnerDemons.Screens.IDElevator";
            }

            if (InputManager.Keyboard.KeyPushed(Keys.Escape))
            {
                FlatRedBallServices.Game.Exit();
            }
        }
	}
}
