/*
 * Plays the boss fight through scripted keys and checks the boss health bar, the swing and hit
 * sounds, the fade to the Abyss after the kill, and the death and restart of a hero who walks into
 * the boss. Checks queued with Then read live state between frames. The other asserts use the
 * frame-stamped output that Played collects.
 */
using FlatRedBall;
using InnerDemons.Screens;
using Xunit;

namespace InnerDemons.Tests
{
    public class BossTests
    {
        [Fact]
        public void SwingsHitTheBossAndOnceHisBarIsEmptyTheNextKillsHim()
        {
            int afterHit = 0;
            // afterHit is read once the floor swing has played and before D9 runs; the bar reports
            // 120 untouched (see the missed swing), so the expected 100 means one hit takes 20.
            Script script = Script.ToBoss().HitTheBossFromTheFloor()
                .Then(() => afterHit = UIScreen.BossHealthBar.GetHealth())
                .KillTheBossOnTheLeftLedge();

            Played played = new Played(script);

            int boss = played.Frame(Played.Scene("FireBossRoomScene"));
            Assert.Equal(100, afterHit);
            // Counted only after the room's scene line: two swings, one from the floor and one
            // from the ledge, but a single SteamRelease.
            Assert.Equal(1, played.Count("sound SteamRelease", boss));
            Assert.Equal(2, played.Count("sound SwordUnsheathe", boss));
            int abyss = played.Frame(Played.Scene("IDAbyss"), boss);
            Assert.True(abyss > boss);
            // PostFireTalk is printed in the frame right after the Abyss scene.
            Assert.Equal(abyss + 1, played.Frame("sound PostFireTalk", abyss));
            Assert.True(GameSettings.beatenFireLevel);
        }

        [Fact]
        public void ASwingThatMissesDoesNoDamageAndTheBossMovesOnAfterFifteenSeconds()
        {
            int afterMiss = 0;
            bool facesTheHero = false;
            Script script = Script.ToBoss();
            // start marks where the boss-room keys begin; the Wait fills up to 905 lines past it,
            // so Up comes just after 15 s, which is 900 frames at 60 a second.
            int start = script.Count;
            // Just out of his reach on the floor, the swing misses; then onto the left ledge,
            // facing the place he moves to at 15 s.
            script.Hold("Right", 50).Press("Space").Wait(40).Then(() =>
                {
                    afterMiss = UIScreen.BossHealthBar.GetHealth();
                    facesTheHero = Played.OfScreen<Sprite>("boss").CurrentChain == GameSettings.fireBossAtkL;
                })
                .Wait(start + 905 - script.Count).Press("Up").Wait(29).Press("Left").Press("Space").Wait(40);

            Played played = new Played(script);

            Assert.Equal(120, afterMiss);
            Assert.True(facesTheHero);
            int boss = played.Frame(Played.Scene("FireBossRoomScene"));
            int hit = played.Frame("sound SteamRelease", boss);
            // The only hit lands more than 900 frames after the room appeared, so it is the ledge
            // swing after the boss has moved.
            Assert.True(hit > boss + 900);
            Assert.Equal(100, UIScreen.BossHealthBar.GetHealth());
        }

        [Fact]
        public void TheBossKillsAHeroWhoKeepsWalkingIntoHimAndTheRoomRestarts()
        {
            int lives = 0;
            // lives is read on reaching the room; 150 frames of Right and 200 idle frames leave
            // time for the death and the restart.
            Played played = new Played(Script.ToBoss().Then(() => lives = GameSettings.LifeCount)
                .Hold("Right", 150).Wait(200));

            int boss = played.Frame(Played.Scene("FireBossRoomScene"));
            int dead = played.Frame("sound Static", boss);
            Assert.True(played.Frame("sound Punching", boss) > boss);
            Assert.True(dead > boss);
            Assert.True(played.Frame(Played.Scene("FireBossRoomScene"), dead) > dead);
            Assert.Equal(lives - 1, GameSettings.LifeCount);
        }
    }
}
