/*
 * Walks from the Abyss into the elevator and checks which button covers are shown, that Enter on
 * the first button does nothing, that wrapping left to button nine leads to the Abyss, and that
 * three to the right leads back to the fire level.
 */
using FlatRedBall;
using Xunit;

namespace InnerDemons.Tests
{
    public class ElevatorTests
    {
        [Fact]
        public void ButtonNineLeadsToTheAbyssAndButtonThreeToTheFireLevel()
        {
            bool[] covered = new bool[10];
            Script script = Script.ToElevator().Wait(1).Then(() =>
            {
                Sprite[] covers = Played.OfScreen<Sprite[]>("buttonCovers");
                for (int i = 0; i < covers.Length; i++)
                    covered[i] = covers[i].Visible;
            });
            // The game reads line i in frame i + 1, so this is the frame of the first Enter.
            int enterOnFirstButton = script.Count + 1;
            script.Press("Enter").Press("Left").Press("Enter").Wait(2).Hold("Left", 30).Press("E")
                .Press("Right").Press("Right").Press("Right").Press("Enter");

            Played played = new Played(script);

            Assert.Equal(new[] { true, true, true, false, true, true, true, true, true, false }, covered);
            // Enter on the first button does nothing; Left wraps round to button 9.
            int abyss = played.Frame(Played.Scene("IDAbyss"), enterOnFirstButton - 1);
            // Enter at e, release, Left at e + 2, release, Enter at e + 4: the Abyss prints in the
            // frame of the second Enter.
            Assert.Equal(enterOnFirstButton + 4, abyss);
            int elevator = played.Frame(Played.Scene("IDElevator"), abyss);
            int fireLevel = played.Frame(Played.Scene("FireLevel"), elevator);
            Assert.Equal(elevator + 8, fireLevel);
            Assert.Equal(fireLevel, played.Frame("sound ElevatorBell", elevator));
            // Three Snapping sounds after the return, as many as the Right presses.
            Assert.Equal(3, played.Count("sound Snapping", elevator));
        }
    }
}
