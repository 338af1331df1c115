using FlatRedBall;
using FlatRedBall.Input;
using Microsoft.Xna.Framework.Input;

namespace InnerDemons.Screens
{
	/// <summary>
	/// End screen, reached from the Abyss once the fire level is beaten; Enter goes on to the
	/// credits.
	/// </summary>
	class IDEoD : Screen
	{
        public IDEoD()
            : base("Content\\Screens\\IDEoD.scnx", "IDEoD")
        {
        }

        public override void Activity(bool firstTimeCalled)
        {
            IsActivityOver();

            base.Activity(true);
        }

        private void IsActivityOver()
        {
            if (InputManager.Keyboard.KeyPushed(Keys.Enter))
            {
                IsActivityFinished = true;
                NextScreen = "InnerDemons.Screens.IDCredits";
            }
        }
	}
}
