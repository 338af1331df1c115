using System.Collections.Generic;
using FlatRedBall;
using InnerDemons.Screens;
using Xunit;

namespace InnerDemons.Tests
{
    public class CombatTests
    {
        /// <summary>
        /// From the start to the ground past the burning floor, short of the first enemy.
        /// </summary>
        private static Script PastTheBurningFloor(int thenRun)
        {
            return Script.ToFireLevel().Hold("Right", 168).DoubleJump(thenRun);
        }

        [Fact]
        public void EnemiesPatrolOnTheirOwnAgainAndAgain()
        {
            Dictionary<int, float> x = new Dictionary<int, float>();
            Dictionary<int, bool> onFirstChain = new Dictionary<int, bool>();
            // Left for 1.2 s, first chain at 1.8 s, right until 2.97 s, second chain at 3.6 s;
            // again.
            Script script = Script.ToFireLevel().CheckAt(new[] { 0, 80, 200, 230, 300, 340 }, frame =>
            {
                Sprite enemy = Played.OfScreen<FireEnemies>("fireEnemies").EnemyList[0];
                x[frame] = enemy.X;
                onFirstChain[frame] = enemy.CurrentChain == enemy.AnimationChains[0];
            });

            new Played(script);

            Assert.InRange(x[80], x[0] - 3.7f, x[0] - 3.4f);
            Assert.InRange(x[200], x[0] - 0.2f, x[0]);
            Assert.InRange(x[300], x[0] - 3.8f, x[0] - 3.4f);
            Assert.False(onFirstChain[230]);
            Assert.True(onFirstChain[340]);
        }

        [Fact]
        public void SwingThatEndsOnAnEnemyKillsIt()
        {
            Script script = PastTheBurningFloor(44).Wait(50);
            int swing = script.Count + 1;
            script.Press("Space").Wait(10).Press("Space").Wait(28);
            int walk = script.Count + 1;
            script.Hold("Right", 48);

            Played played = new Played(script);

            Assert.Equal(1, played.Count("sound SwordUnsheathe", swing - 1));
            Assert.Equal(-1, played.Frame("sound Punching"));
            Assert.Equal(100, UIScreen.HeroHealthBar.GetHealth());
            // He walked on through where the enemy stood.
            Assert.True(SpriteManager.Camera.X > 45);
        }

        [Fact]
        public void TouchingAnEnemyCostsTenHealthAFrameAndKnocksTheHeroBack()
        {
            float enemyX = 0;
            Played played = new Played(PastTheBurningFloor(45).Hold("Right", 40).Then(() =>
                enemyX = Played.OfScreen<FireEnemies>("fireEnemies").EnemyList[0].X));

            int hits = played.Count("sound Punching");
            Assert.InRange(hits, 1, 9);
            Assert.Equal(100 - 10 * hits, UIScreen.HeroHealthBar.GetHealth());
            // Pushing right into it for 40 frames, he is knocked back each time and never passes.
            Assert.True(SpriteManager.Camera.X < enemyX);
        }
    }
}
