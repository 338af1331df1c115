/*
 * Checks pickups and deaths in the fire level: the IV bag and the cocktail, deaths from the
 * burning floor, the fire vats and empty health, and game over after the last life. Deaths show as
 * Static sounds and repeated FireLevel scene lines, lives as " X n" text lines.
 */
using InnerDemons.Screens;
using Xunit;

namespace InnerDemons.Tests
{
    public class PickupAndDeathTests
    {
        [Fact]
        public void AnIvBagHealsOnceAndACocktailAddsALife()
        {
            // D1 brings him down to 10; the bag restores 25 percent, once, though he walks back
            // over its place; the cocktail hangs above the path and is taken with a jump.
            Played played = new Played(Script.ToFireLevel().Hold("D1", 9).Hold("Right", 32).Hold("Left", 10)
                .Hold("Right", 36).Press("Up").Wait(30).Hold("D1", 3).Wait(5));

            // " X 4" is one above the three lives shown on entering the Abyss, so the cocktail was
            // taken.
            Assert.True(played.Frame("text  X 4") > 0);
            // 10 + 25 - 30: without the bag the last D1 would have killed him.
            Assert.Equal(5, UIScreen.HeroHealthBar.GetHealth());
            // No Static after the level starts, so the hero never died.
            Assert.Equal(-1, played.Frame("sound Static", played.Frame(Played.Scene("FireLevel"))));
        }

        [Fact]
        public void BurningFloorAndFireVatsKillAndTheLevelRestartsWithOneLifeFewer()
        {
            // 200 frames of Right with no jump walks onto the burning floor, which the other
            // scripts clear with a DoubleJump after 168.
            Played floor = new Played(Script.ToFireLevel().Hold("Right", 200).Wait(200));
            int start = floor.Frame(Played.Scene("FireLevel"));
            int restart = floor.Frame(Played.Scene("FireLevel"), start);
            Assert.True(restart > start);
            // The burning floor kills at once, health or not.
            Assert.Equal(-1, floor.Frame("sound Static", start));
            Assert.True(floor.Frame("text  X 2", start) > start);
            Assert.Equal(2, GameSettings.LifeCount);

            // The jumps are those of AcrossTheFireLevel except the last, which runs 80 frames on
            // instead of 67.
            Played vat = new Played(Script.ToFireLevel().Hold("Right", 168).DoubleJump(45).DoubleJump(45)
                .DoubleJump(80).Wait(200));
            int vatStart = vat.Frame(Played.Scene("FireLevel"));
            Assert.True(vat.Frame(Played.Scene("FireLevel"), vatStart) > vatStart);
            Assert.Equal(2, GameSettings.LifeCount);
        }

        [Fact]
        public void HealthAtZeroKillsAndTheLastLifeLostLeadsToGameOver()
        {
            Played played = new Played(Script.ToGameOver());

            int before = played.Frame(Played.Scene("FireLevel"));
            // ToGameOver empties the hero's health four times, so four Static sounds follow the
            // level's first frame.
            Assert.Equal(4, played.Count("sound Static", before));
            foreach (string lives in new[] { " X 2", " X 1", " X 0" })
            {
                // Each pass finds the next restart and checks that the lives text dropped by one
                // between the last restart and it, then moves the window on.
                int restart = played.Frame(Played.Scene("FireLevel"), before);
                Assert.InRange(played.Frame("text " + lives, before), before + 1, restart);
                before = restart;
            }
            int gameOver = played.Frame(Played.Scene("IDGameOver"));
            Assert.True(gameOver > before);
            // After game over, the level does not start again in the run.
            Assert.Equal(-1, played.Frame(Played.Scene("FireLevel"), gameOver));
        }
    }
}
