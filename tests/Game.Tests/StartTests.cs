using Xunit;

namespace InnerDemons.Tests
{
    public class StartTests
    {
        [Fact]
        public void SplashShowsOneSecondThenEnterLeadsThroughTheMenusToTheAbyss()
        {
            Played played = new Played(Script.ToAbyss());

            Assert.Equal(60, played.Frame(Played.Scene("IDTitleScreen")));
            Assert.Equal(71, played.Frame(Played.Scene("IDControls")));
            Assert.Equal(73, played.Frame(Played.Scene("IDAbyss")));
        }

        [Fact]
        public void EscapeOnTheTitleStaysThere()
        {
            Played played = new Played(new Script().Wait(70).Press("Escape").Press("Escape").Wait(2));

            Assert.Equal(60, played.Frame(Played.Scene("IDTitleScreen")));
            Assert.Equal(-1, played.Frame(Played.Scene("IDControls")));
        }
    }
}
