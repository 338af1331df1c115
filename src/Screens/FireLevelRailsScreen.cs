/*
 * A screen built on the fire level rails scene file. Each Activity call runs the base screen
 * activity with true, whatever firstTimeCalled is, and Destroy only defers to the base.
 */
using FlatRedBall;
using FlatRedBall.Graphics;
using FlatRedBall.Math.Geometry;
using FlatRedBall.Math.Splines;

using FlatRedBall.Graphics.Animation;
using FlatRedBall.Instructions;
using FlatRedBall.Input;
using Microsoft.Xna.Framework.Input;

namespace InnerDemons.Screens
{
	class FireLevelRailsScreen : Screen
	{
   
        public FireLevelRailsScreen() : base("Content\\Screens\\FireLevelRails.scnx", "FireLevelRailsScreen") {
            
        }

        public override void Activity(bool firstTimeCalled)
        {
            base.Activity(true);

        }

        public override void Destroy()
        {
            base.Destroy();
        }

        private void IsActivityOver(){
        }
	}
}
