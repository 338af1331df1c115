/*
 * Each test runs the game through a scripted input sequence with Played and then checks the frame
 * at which a scene was reached, where -1 means it never appeared.
 */
using System.Reflection;
using FlatRedBall;
using Microsoft.Xna.Framework;
using Xunit;

namespace InnerDemons.Tests
{
    public class StartTests
    {
        [Fact]
        public void SplashShowsOneSecondThenEnterLeadsThroughTheMenusToTheAbyss()
        {
            Played played = new Played(Script.ToAbyss());

            // The splash lasts 60 frames before the title appears.
            Assert.Equal(60, played.Frame(Played.Scene("IDTitleScreen")));
            Assert.Equal(71, played.Frame(Played.Scene("IDControls")));
            Assert.Equal(73, played.Frame(Played.Scene("IDAbyss")));
        }

        [Fact]
        public void TheGameStartsFullScreen()
        {
            new Played(new Script().Wait(1));

            // The graphics field is non-public, so reflection reads it from the running game
            // instance.
            GraphicsDeviceManager graphics = (GraphicsDeviceManager)typeof(Game1)
                .GetField("graphics", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(FlatRedBallServices.Game);
            Assert.Equal(1280, graphics.PreferredBackBufferWidth);
            Assert.Equal(1080, graphics.PreferredBackBufferHeight);
        }

        [Fact]
        public void EscapeOnTheTitleStaysThere()
        {
            Played played = new Played(new Script().Wait(70).Press("Escape").Press("Escape").Wait(2));

            Assert.Equal(60, played.Frame(Played.Scene("IDTitleScreen")));
            // Both Escape presses come after the title is shown at frame 60, and -1 confirms the
            // controls scene was never entered.
            Assert.Equal(-1, played.Frame(Played.Scene("IDControls")));
        }
    }
}
