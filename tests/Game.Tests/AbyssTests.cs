/*
 * Plays the game through the Abyss with key scripts and checks, from the frames at which sounds
 * and scenes were printed, that the exit leads to the elevator after the note is read and not
 * before it.
 */
using Xunit;

namespace InnerDemons.Tests
{
    public class AbyssTests
    {
        [Fact]
        public void ReadingTheNoteLetsGrantLeaveForTheElevator()
        {
            Played played = new Played(Script.ToElevator());

            int walk = played.Frame("sound GrantWalk");
            int opening = played.Frame("sound FirstConv");
            // Each search starts after the frame of the event before it, so the crumple must
            // follow the walk and the note talk must follow the crumple.
            int crumple = played.Frame("sound PaperCrumpling", walk);
            int noteTalk = played.Frame("sound FirstIDTalk", crumple);
            Assert.True(opening > 0 && walk > 0);
            Assert.True(played.Frame("sound Breathing", walk) > walk);
            Assert.True(crumple > 0 && noteTalk > 0);
            Assert.True(played.Frame(Played.Scene("IDElevator"), noteTalk) > noteTalk);
            Assert.True(GameSettings.preFireLevel);
        }

        [Fact]
        public void TheExitRefusesGrantBeforeTheNoteIsRead()
        {
            // Without reading the note: walk left to the exit, press E, then five idle frames so
            // that any scene change would have time to print.
            Played played = new Played(Script.ToAbyss().Hold("Left", 30).Press("E").Wait(5));

            Assert.Equal(-1, played.Frame(Played.Scene("IDElevator")));
            Assert.False(GameSettings.preFireLevel);
        }
    }
}
