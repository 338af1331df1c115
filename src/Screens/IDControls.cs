/*
 * A screen showing the IDControls scene that waits for Enter and then hands off to the IDAbyss
 * screen.
 */
using FlatRedBall;
using FlatRedBall.Input;

using Microsoft.Xna.Framework.Graphics;
using FlatRedBall.Graphics.Animation;
using FlatRedBall.Math.Geometry;
using FlatRedBall.Instructions;

namespace InnerDemons.Screens
{
	class IDControls : Screen
	{
        public IDControls() : base("Content\\Screens\\IDControls.scnx", "IDControls") {}

		public override void Activity(bool firstTimeCalled)
		{
            // The Enter check runs before the base activity on each call.
            IsActivityOver();

            base.Activity(true);
		}

        public override void Destroy()
        {
            base.Destroy();
        }

        private void IsActivityOver() {
            // KeyPushed is true only when Enter goes down, so holding the key sets the finished
            // flag and the next screen once.
            if (InputManager.Keyboard.KeyPushed(Microsoft.Xna.Framework.Input.Keys.Enter)) {
                IsActivityFinished = true;
                NextScreen = "InnerDemons.Screens.IDAbyss";
            }
        }
	}
}
