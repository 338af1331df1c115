using FlatRedBall;

namespace InnerDemons.Screens
{
    /// <summary>
    /// The first screen: it loads no art and hands over after one second of game time.
    /// </summary>
    class FrbSplashScreen : Screen
    {
        /// <summary>
        /// Full type name of the screen that follows the splash; set before the splash starts.
        /// </summary>
        public static new string NextScreen;

        private double mStartTime;

        public FrbSplashScreen() : base("", "FrbSplashScreen")
        {
            mStartTime = TimeManager.CurrentTime;
        }

        public override void Activity(bool firstTimeCalled)
        {
            if (TimeManager.CurrentTime - mStartTime >= 1)
            {
                IsActivityFinished = true;
                base.NextScreen = NextScreen;
            }
            base.Activity(true);
        }
    }
}
