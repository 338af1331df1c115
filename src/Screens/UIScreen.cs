/*
 * Holds the heads-up display: hero health bar, boss health bar, a lives icon and a red lives
 * counter. They live in static fields so gameplay code reaches them through static members without
 * an instance. The constructor must therefore run before any static member is called, since each
 * one dereferences those fields. UpdateCamera pins every element to the camera edges each call,
 * Activity lets number keys change hero health, and Destroy removes all elements from their
 * managers.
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
    class UIScreen : Screen
    {
        static HealthBar mHealthBar;
        static ChemicalCocktail mLives;
        static BossHealthBar mBossHealth;
        private static float xScale;
        private static float yScale;
        private static float livesY = 2;
        private static float livesX = 6.0f;
        private static Text mText;


        public UIScreen() : base("", "UIScreen")
        {
            mHealthBar = new HealthBar(@"Content\HealthBar1.png", @"Content\HealthBar2.png", @"Content\HealthBar3.png", 10.0f);
            // Stored for UpdateCamera, which offsets the bars by these values to keep them inside
            // the view.
            xScale = 10.0f;
            yScale = .5f;
            mHealthBar.ScaleY = yScale;
            // The bar already starts at 100, so this clamps to 100 and places the fill.
            mHealthBar.AdjustHealth(100);

            mBossHealth = new BossHealthBar(@"Content\HealthBar2.png", @"Content\HealthBar1.png", @"Content\HealthBar3.png", 10.0f);
            mBossHealth.AdjustHealth(0);
            mBossHealth.ScaleX = yScale;

            mLives = new ChemicalCocktail(@"Content\ChemicalCocktail.png");
            mLives.ScaleX = 1.5f;
            mLives.ScaleY = 2f;
            mLives.CollisionVisible = false;

            mText = TextManager.AddText("");
            mText.DisplayText = " X " + GameSettings.LifeCount;
            mText.Scale = 1.25f;
            mText.Spacing = 1.25f;
            mText.Red = 1;
            mText.Blue = 0;
            mText.Green = 0;
            mText.ColorOperation = ColorOperation.Add;
        }

        public static HealthBar HeroHealthBar { get { return mHealthBar; } }

        public static BossHealthBar BossHealthBar { get { return mBossHealth; } }

        public static int LifeCount { get { return GameSettings.LifeCount; } }

        public static void AddLives(int lives)
        {
            GameSettings.AdjustLives(lives);
            mText.DisplayText = " X " + GameSettings.LifeCount;
        }

        public static void UpdateCamera(Camera cam)
        {
            // RelativeXEdgeAt(0) is the half-width visible at Z 0; adding the bar's half-width
            // xScale puts its left end on the screen's left edge.
            mHealthBar.X = cam.X - cam.RelativeXEdgeAt(0) + xScale;
            mHealthBar.Y = cam.Y + cam.RelativeYEdgeAt(0) - yScale;

            mLives.X = cam.X + cam.RelativeXEdgeAt(0) - livesX;
            mLives.Y = cam.Y + cam.RelativeYEdgeAt(0) - livesY;
            
            mText.X = mLives.X + 1;
            mText.Y = mLives.Y;
            // Rewritten each call so lives changes made directly through GameSettings also show.
            mText.DisplayText = " X " + GameSettings.LifeCount;

            // The boss bar uses yScale and xScale in swapped roles from the hero bar, matching its
            // ScaleX being set to yScale in the constructor.
            mBossHealth.X = cam.X + cam.RelativeXEdgeAt(0) - yScale;
            mBossHealth.Y = cam.Y + cam.RelativeYEdgeAt(0) - xScale;


        }

        public static bool CheckHealthForDeath()
        {
            // GetHealth truncates, so any health below 1 counts as death here.
            if (mHealthBar.GetHealth() <= mHealthBar.GetMinHealth())
                return true;
            else
                return false;
        }

        public static bool CheckBossHealthForDeath()
        {
            if (mBossHealth.GetHealth() <= mBossHealth.GetMinHealth())
                return true;
            else
                return false;
        }

        public override void Activity(bool firstTimeCalled)
        {
            // KeyDown is true every frame the key is held, so holding 1 drains 10 per frame and
            // empties a full bar in ten frames.
            if (InputManager.Keyboard.KeyDown(Microsoft.Xna.Framework.Input.Keys.D1))
            {
                mHealthBar.AdjustHealth(-10);
            }
            if (InputManager.Keyboard.KeyDown(Microsoft.Xna.Framework.Input.Keys.D2))
            {
                mHealthBar.AdjustHealth(10);
            }

            base.Activity(true);
        }

        public override void Destroy()
        {
            mHealthBar.Destroy();
            mBossHealth.Destroy();
            mLives.Destroy();
            TextManager.RemoveText(mText);

            base.Destroy();
        }
    }
}
