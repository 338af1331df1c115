/*
 * A screen built on the fire boss room rails scene file. Each Activity call runs the base screen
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
	class FireBossRoomRailsScreen : Screen
	{
        

        public FireBossRoomRailsScreen() : base("Content\\Screens\\FireBossRoomRailsScene.scnx", "FireBossRailsScreen") {
            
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
