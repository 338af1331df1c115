using System;

namespace InnerDemons.Screens
{
    /// <summary>
    /// Runs the current screen and, once it has finished, replaces it with the screen it names.
    /// </summary>
    public static class ScreenManager
    {
        private static Screen mCurrentScreen;

        public static void Start(string screenTypeName)
        {
            mCurrentScreen = CreateScreen(screenTypeName);
        }

        /// <summary>
        /// Called once a frame.
        /// </summary>
        public static void Activity()
        {
            mCurrentScreen.RunActivity();
            if (mCurrentScreen.IsActivityFinished)
            {
                string nextScreen = mCurrentScreen.NextScreen;
                mCurrentScreen.Destroy();
                mCurrentScreen = CreateScreen(nextScreen);
            }
        }

        internal static Screen CreateScreen(string screenTypeName)
        {
            Type type = typeof(ScreenManager).Assembly.GetType(screenTypeName, true);
            return (Screen)Activator.CreateInstance(type, true);
        }
    }
}
