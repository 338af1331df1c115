/*
 * Checks the health bars and the life count: D1 and D2 change hero health by ten a frame within 0
 * to 100, the boss bar counts damage within 0 to 120, AdjustLives clamps to 0 to 99, and the Abyss
 * hides the boss bar, whose cover sprite is read by reflection.
 */
using System.Reflection;
using FlatRedBall;
using InnerDemons.Screens;
using Xunit;

namespace InnerDemons.Tests
{
    public class HudAndRulesTests
    {
        [Fact]
        public void D1AndD2LowerAndRaiseHealthByTenAFrameWhileHeld()
        {
            int afterD1 = 0, afterD2 = 0;
            // From 100, three frames of D1 give 70; five of D2 would give 120 but stop at 100;
            // twelve of D1 would give -20 but stop at 0.
            Played played = new Played(Script.ToAbyss().Hold("D1", 3).Then(() => afterD1 = UIScreen.HeroHealthBar.GetHealth())
                .Hold("D2", 5).Then(() => afterD2 = UIScreen.HeroHealthBar.GetHealth()).Hold("D1", 12));

            // The lives text " X 3" prints in the same frame as the Abyss scene.
            Assert.Equal(played.Frame(Played.Scene("IDAbyss")), played.Frame("text  X 3"));
            Assert.Equal(70, afterD1);
            Assert.Equal(100, afterD2);
            Assert.Equal(0, UIScreen.HeroHealthBar.GetHealth());
            // The Abyss hides the boss bar, its cover with the rest.
            Sprite cover = (Sprite)typeof(BossHealthBar).GetField("bHealthBar", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(UIScreen.BossHealthBar);
            Assert.False(cover.Visible);
        }

        [Fact]
        public void HealthBarsKeepTheirBounds()
        {
            HealthBar hero = new HealthBar("health", "background", "hide", 10);
            // 25 added to a full bar stays at 100, 60 taken gives 40, and 50 more taken stops at
            // 0.
            hero.AdjustHealth(25);
            Assert.Equal(100, hero.GetHealth());
            hero.AdjustHealth(-60);
            Assert.Equal(40, hero.GetHealth());
            hero.AdjustHealth(-50);
            Assert.Equal(0, hero.GetHealth());

            // The boss bar counts damage: positive amounts lower the health it reports.
            BossHealthBar boss = new BossHealthBar("health", "background", "hide", 10);
            // From 120, 100 damage leaves 20, 40 more stops at 0, and -200 restores it only as far
            // as 120.
            boss.AdjustHealth(100);
            Assert.Equal(20, boss.GetHealth());
            boss.AdjustHealth(40);
            Assert.Equal(0, boss.GetHealth());
            boss.AdjustHealth(-200);
            Assert.Equal(120, boss.GetHealth());
        }

        [Fact]
        public void AdjustLivesKeepsTheCountWithinZeroAndNinetyNine()
        {
            // LifeCount is a static, so each case sets it first: 97 + 5 stops at 99, 2 - 5 stops
            // at 0, and 3 - 1 is 2.
            GameSettings.LifeCount = 97;
            GameSettings.AdjustLives(5);
            Assert.Equal(99, GameSettings.LifeCount);
            GameSettings.LifeCount = 2;
            GameSettings.AdjustLives(-5);
            Assert.Equal(0, GameSettings.LifeCount);
            GameSettings.LifeCount = 3;
            GameSettings.AdjustLives(-1);
            Assert.Equal(2, GameSettings.LifeCount);
        }
    }
}
