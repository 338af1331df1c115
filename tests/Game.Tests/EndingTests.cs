/*
 * Plays to the end screens and checks the order of the scenes after the boss, that Escape ends the
 * run, and that game over goes back to the elevator on Enter. LinesRead tells in which frame the
 * game stopped reading input.
 */
using Xunit;

namespace InnerDemons.Tests
{
    public class EndingTests
    {
        [Fact]
        public void AfterTheBossTheAbyssExitLeadsToTheEndThenTheCreditsAndEscapeQuits()
        {
            Script script = Script.ToBoss().HitTheBossFromTheFloor().KillTheBossOnTheLeftLedge()
                .Hold("Left", 30).Press("E").Press("Enter").Wait(3);
            // Escape is the line read in frame quit; LinesRead equal to quit shows that none of
            // the ten Wait lines after it was read.
            int quit = script.Count + 1;
            script.Press("Escape").Wait(10);

            Played played = new Played(script);

            int abyss = played.Frame(Played.Scene("IDAbyss"), played.Frame(Played.Scene("FireBossRoomScene")));
            int end = played.Frame(Played.Scene("IDEoD"), abyss);
            Assert.True(played.Frame("sound PostFireTalk", abyss) < end);
            // The credits scene comes two frames after the end scene.
            Assert.Equal(end + 2, played.Frame(Played.Scene("IDCredits"), end));
            Assert.Equal(quit, played.LinesRead);
        }

        [Fact]
        public void GameOverLeadsToTheElevatorOnEnterAndQuitsOnEscape()
        {
            Script toGameOver = Script.ToGameOver();
            int enter = toGameOver.Count + 1;

            Played played = new Played(toGameOver.Press("Enter"));
            Assert.True(played.Frame(Played.Scene("IDGameOver")) < enter);
            // Enter is read in frame enter, and the elevator scene prints in that same frame.
            Assert.Equal(enter, played.Frame(Played.Scene("IDElevator"), enter - 1));

            Script toQuit = Script.ToGameOver();
            int escape = toQuit.Count + 1;
            Played quit = new Played(toQuit.Press("Escape").Wait(10));
            Assert.Equal(escape, quit.LinesRead);
        }
    }
}
