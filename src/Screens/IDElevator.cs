/*
 * Runs an elevator screen in which the player moves a selection circle among rectangle buttons
 * with Left and Right, and presses Enter on one of two buttons to leave. InitElevator loads the
 * button shapes and starts looping music and a static sound. It also lays a translucent cover over
 * each of ten buttons, hiding the cover where GameSettings.AvailableButtons is true. Each frame
 * Activity runs CycleElevatorButtons, which locates the circle, moves it, then checks both exits.
 * ActivityIsOver names the next screen and stops sounds, and Destroy removes shapes and covers.
 */
using System;
using FlatRedBall;
using FlatRedBall.Graphics;
using FlatRedBall.Graphics.Animation;
using FlatRedBall.Input;
using FlatRedBall.Math.Geometry;
using FlatRedBall.Performance.Measurement;
using FlatRedBall.Screens;
using Texture2D = Microsoft.Xna.Framework.Graphics.Texture2D;
using FlatRedBall.Utilities;
using FlatRedBall.Audio;

namespace InnerDemons.Screens
{
	class IDElevator : Screen
	{
        private ShapeCollection elevatorButtons;
        /// <summary>
        /// Background music started in InitElevator and stopped only in ActivityIsOver.
        /// </summary>
        private Sound sound;
        /// <summary>
        /// Replaced by a new sound on every move or exit, with the previous one stopped first so
        /// only one effect plays at a time.
        /// </summary>
        private Sound buttonSounds;
        private Sprite[] buttonCovers;
		public IDElevator() : base("Content\\Screens\\IDElevator.scnx", "IDElevator")
		{
            InitElevator();
		}

        public void InitElevator()
        {
            // Rectangles are the buttons and are hidden; the first circle is the selection marker
            // and stays visible.
            elevatorButtons = FlatRedBallServices.Load<ShapeCollection>(@"Content\Screens\ElevatorButtons.shcx");
            elevatorButtons.AddToManagers();
            foreach (AxisAlignedRectangle a in elevatorButtons.AxisAlignedRectangles)
            {
                a.Visible = false;
            }
            elevatorButtons.Circles[0].Visible = true;

            sound = AudioManager.GetSound("ElevatorMusic");
            sound.Play();

            buttonSounds = AudioManager.GetSound("Static");
            buttonSounds.Play();


            // Ten covers are indexed alongside the rectangles and AvailableButtons, so both must
            // hold at least ten entries.
            buttonCovers = new Sprite[10];
            for (int i = 0; i < buttonCovers.Length; i++)
            {
                buttonCovers[i] = SpriteManager.AddSprite(@"Content\HealthBar3.png");
                buttonCovers[i].Alpha = 0.75f;

                buttonCovers[i].X = elevatorButtons.AxisAlignedRectangles[i].X;
                buttonCovers[i].Y = elevatorButtons.AxisAlignedRectangles[i].Y;
                buttonCovers[i].ScaleX = elevatorButtons.AxisAlignedRectangles[i].ScaleX;
                buttonCovers[i].ScaleY = elevatorButtons.AxisAlignedRectangles[i].ScaleY;

                //buttons that are available are not covered
                if (GameSettings.AvailableButtons[i])
                {
                    buttonCovers[i].Visible = false;
                }
            }
        }

		public override void Activity(bool firstTimeCalled)
		{
            CycleElevatorButtons();

			base.Activity (true);
		}

        /// <summary>
        /// Covers are visual only: movement does not consult AvailableButtons, so the circle can
        /// stop on covered buttons.
        /// </summary>
        public void CycleElevatorButtons()
        {
            //GET THE CURRENT INDEX OF THE CIRCLE
            int currentIndex = 0;
            int countValue = elevatorButtons.AxisAlignedRectangles.Count;

            // The circle's button is found by exact position match; if none matches, currentIndex
            // stays 0 and Right moves to button 1.
            for (int i = 0; i < countValue; i++)
            {
                if (elevatorButtons.Circles[0].X == elevatorButtons.AxisAlignedRectangles[i].X &&
                    elevatorButtons.Circles[0].Y == elevatorButtons.AxisAlignedRectangles[i].Y)
                {
                    currentIndex = i;
                    break;
                }
            }


            if (InputManager.Keyboard.KeyPushed(Microsoft.Xna.Framework.Input.Keys.Right))
            {
                elevatorButtons.Circles[0].X = elevatorButtons.AxisAlignedRectangles[(currentIndex+1)%countValue].X;
                elevatorButtons.Circles[0].Y = elevatorButtons.AxisAlignedRectangles[(currentIndex + 1) % countValue].Y;
                buttonSounds.Stop();
                buttonSounds = AudioManager.GetSound("Snapping");
                buttonSounds.Play();
            }
            if (InputManager.Keyboard.KeyPushed(Microsoft.Xna.Framework.Input.Keys.Left))
            {
                // Adding countValue - 1 instead of subtracting 1 keeps the index non-negative:
                // with 10 buttons, Left from 0 gives (0 + 9) % 10 = 9.
                elevatorButtons.Circles[0].X = elevatorButtons.AxisAlignedRectangles[(currentIndex + (countValue-1)) % countValue].X;
                elevatorButtons.Circles[0].Y = elevatorButtons.AxisAlignedRectangles[(currentIndex + (countValue - 1)) % countValue].Y;
                buttonSounds.Stop();
                buttonSounds = AudioManager.GetSound("Snapping");
                buttonSounds.Play();
            }

            // These run after this frame's movement, so they test the circle's new position.
            GoToAbyss();
            GoToFireLevel();
        }

        //goto the fire level
        public void GoToFireLevel()
        {
            // Button 3 leads to LevelScreen; the bell is fetched after ActivityIsOver so it is not
            // stopped with the other sounds.
            if (elevatorButtons.Circles[0].X == elevatorButtons.AxisAlignedRectangles[3].X &&
                elevatorButtons.Circles[0].Y == elevatorButtons.AxisAlignedRectangles[3].Y &&
                InputManager.Keyboard.KeyPushed(Microsoft.Xna.Framework.Input.Keys.Enter))
            {
                ActivityIsOver("InnerDemons.Screens.LevelScreen");
                buttonSounds.Stop();
                buttonSounds = AudioManager.GetSound("ElevatorBell");
                buttonSounds.Play();
            }
        }

        //goto the abyss level
        public void GoToAbyss()
        {
            if (elevatorButtons.Circles[0].X == elevatorButtons.AxisAlignedRectangles[9].X &&
                elevatorButtons.Circles[0].Y == elevatorButtons.AxisAlignedRectangles[9].Y &&
                InputManager.Keyboard.KeyPushed(Microsoft.Xna.Framework.Input.Keys.Enter))
            {
                ActivityIsOver("InnerDemons.Screens.IDAbyss");
                buttonSounds.Stop();
                buttonSounds = AudioManager.GetSound("ElevatorBell");
                buttonSounds.Play();
            }
        }

		public override void Destroy()
		{
            // The marker is hidden before the shapes leave the managers, and each cover sprite is
            // removed separately since they were added outside the shape collection.
            elevatorButtons.Circles[0].Visible = false;
            elevatorButtons.RemoveFromManagers();
            for (int i = 0; i < buttonCovers.Length; i++)
            {
                SpriteManager.RemoveSprite(buttonCovers[i]);
            }

			base.Destroy();

		}

        private void ActivityIsOver(String nextArea)
        {
            // Both sounds are stopped here so they don't carry into the next screen. The bell is
            // started after this call, so it alone rings on.
            this.IsActivityFinished = true;
            this.NextScreen = nextArea;
            sound.Stop();
            buttonSounds.Stop();
        }
    }
}
