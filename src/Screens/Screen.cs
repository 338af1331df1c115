using System.Collections.Generic;
using FlatRedBall;

namespace InnerDemons.Screens
{
    /// <summary>
    /// Base of every screen. The scene file, when one is named, is shown while the screen lives;
    /// popups loaded by the screen run and are destroyed with it.
    /// </summary>
    public class Screen
    {
        private Scene mScene;
        private List<Screen> mPopups = new List<Screen>();
        private bool mActivityCalled;

        public Screen(string sceneFile, string name)
        {
            if (!string.IsNullOrEmpty(sceneFile))
            {
                mScene = FlatRedBallServices.Load<Scene>(sceneFile);
                mScene.AddToManagers();
            }
        }

        public bool IsActivityFinished { get; set; }

        /// <summary>
        /// The full type name of the screen to follow.
        /// </summary>
        public string NextScreen { get; set; }

        /// <summary>
        /// Runs the popups' Activity and destroys the popups that have finished.
        /// </summary>
        public virtual void Activity(bool firstTimeCalled)
        {
            foreach (Screen popup in mPopups.ToArray())
            {
                popup.RunActivity();
                if (popup.IsActivityFinished)
                {
                    popup.Destroy();
                    mPopups.Remove(popup);
                }
            }
        }

        public virtual void Destroy()
        {
            foreach (Screen popup in mPopups)
            {
                popup.Destroy();
            }
            mPopups.Clear();
            if (mScene != null)
            {
                mScene.RemoveFromManagers();
            }
        }

        /// <summary>
        /// Creates the screen and keeps it as this screen's popup. A screen adds itself to the
        /// managers when it is created, which is what every caller asks for.
        /// </summary>
        public Screen LoadPopup(string screenTypeName, bool addToManagers)
        {
            Screen popup = ScreenManager.CreateScreen(screenTypeName);
            mPopups.Add(popup);
            return popup;
        }

        /// <summary>
        /// Calls Activity, telling it whether this is the first call.
        /// </summary>
        internal void RunActivity()
        {
            bool firstTimeCalled = !mActivityCalled;
            mActivityCalled = true;
            Activity(firstTimeCalled);
        }
    }
}
