/*
 * Checks movement and the level's machinery: running and the double jump with the camera and HUD
 * following, the elevators and the boss door, and the timing of the compactors and flame jets.
 * Then and CheckAt checks sample positions between frames and read private fields of the current
 * screen through Played.OfScreen. Sounds and scene changes come from the frame-stamped output.
 */
using System.Collections.Generic;
using FlatRedBall;
using FlatRedBall.Math.Geometry;
using InnerDemons.Screens;
using Xunit;

namespace InnerDemons.Tests
{
    public class FireLevelTests
    {
        [Fact]
        public void HeroRunsAndDoubleJumpsWithTheCameraAndHudFollowing()
        {
            float cameraX = 0, cameraY = 0, barX = 0;
            // Wait(1) lets the first frame of the level play, so the baseline camera and bar
            // positions are read after it.
            Script script = Script.ToFireLevel().Wait(1).Then(() =>
            {
                cameraX = SpriteManager.Camera.X;
                barX = UIScreen.HeroHealthBar.X;
            });
            int run = script.Count + 1;
            // run is the frame in which Right is first held; the walk sound is expected in exactly
            // that frame.
            script.Hold("Right", 30);
            int jump = script.Count + 1;
            // Press gives Up at jump and a blank line at jump + 1, so V is held at jump + 2; both
            // frames should swoosh. The camera should end 7.5 to the right and the health bar
            // should move the same 7.5 with it.
            script.Press("Up").Hold("V", 1).Wait(60).Then(() =>
            {
                Assert.Equal(cameraX + 7.5f, SpriteManager.Camera.X, 2);
                Assert.Equal(barX + 7.5f, UIScreen.HeroHealthBar.X, 2);
                cameraY = SpriteManager.Camera.Y;
            });

            Played played = new Played(script);

            Assert.Equal(run, played.Frame("sound GrantWalk", run - 1));
            Assert.Equal(jump, played.Frame("sound Swooshing", run));
            Assert.Equal(jump + 2, played.Frame("sound Swooshing", jump));
            // Landed back on the ground he started on.
            Assert.InRange(cameraY, GameSettings.FireLevelStartY - 0.25f, GameSettings.FireLevelStartY);
        }

        [Fact]
        public void VOnTheGroundDoesNotJump()
        {
            // Two V presses with no Up before them, so the hero is on the ground each time and no
            // Swooshing is expected.
            Played played = new Played(Script.ToFireLevel().Wait(5).Press("V").Press("V").Wait(5));

            Assert.Equal(-1, played.Frame("sound Swooshing"));
        }

        [Fact]
        public void ElevatorsSaveTheCheckpointAndLeadOnAndTheBossDoorOpens()
        {
            // E five frames into the level takes the blue elevator; E at f opens the doors at f +
            // 1 and changes the scene at f + 210, that is doors + 209, within the 215 idle frames.
            Played blue = new Played(Script.ToFireLevel().Wait(5).Press("E").Wait(215));
            int doors = blue.Frame("sound MetalDoorOpen");
            Assert.True(doors > 0);
            Assert.True(blue.Frame("sound MetalDoorClose", doors) > doors);
            // The doors open in the frame after E; the screen changes 3.5 s after E.
            Assert.Equal(doors + 209, blue.Frame(Played.Scene("IDElevator"), doors));
            Assert.Equal(-18.9f, GameSettings.CheckPointX);
            Assert.Equal(4.4f, GameSettings.CheckPointY);

            // The red elevator lies 240 frames of Right past the crossing; it leads to the Abyss
            // and saves checkpoint X 204.9.
            Played red = new Played(Script.AcrossTheFireLevel().Hold("Right", 240).Press("E").Wait(240));
            int redDoors = red.Frame("sound MetalDoorOpen");
            Assert.True(redDoors > 0);
            Assert.Equal(redDoors + 209, red.Frame(Played.Scene("IDAbyss"), redDoors));
            Assert.Equal(204.9f, GameSettings.CheckPointX);

            // The whole run to the boss room plays no MetalDoorOpen sound.
            Played boss = new Played(Script.ToBoss());
            Assert.True(boss.Frame(Played.Scene("FireBossRoomScene")) > 0);
            Assert.Equal(-1, boss.Frame("sound MetalDoorOpen"));
        }

        [Fact]
        public void CompactorsAndFlameJetsMoveThroughTheirCycleAgainAndAgain()
        {
            Dictionary<int, float> chomper = new Dictionary<int, float>();
            Dictionary<int, float> flame = new Dictionary<int, float>();
            // Samples the Y of the first compactor box and the first flame-jet box at each listed
            // frame after the level is reached; frame 0 is the rest height they are compared with.
            Script script = Script.ToFireLevel().CheckAt(new[] { 0, 25, 45, 65, 95, 100, 135, 155, 210 }, frame =>
            {
                chomper[frame] = Played.OfScreen<ShapeCollection>("chomperBoxes").AxisAlignedRectangles[0].Y;
                flame[frame] = Played.OfScreen<ShapeCollection>("flameBoxes").AxisAlignedRectangles[0].Y;
            });

            new Played(script);

            // A compactor goes down 3.6 for 0.6 s and back up from 0.9 to 1.48 s of its 1.8 s
            // cycle; a flame jet goes down 0.9 and back up in its 1.15 s cycle.
            foreach (int bottom in new[] { 45, 155 })
                Assert.True(chomper[bottom] < chomper[0] - 3);
            // A 1.8 s cycle is 108 frames, so 155 and 210 fall at phases 47 and 102 of the next
            // cycle, like 45 and 100; the flame's 69-frame cycle likewise pairs 95 with 25 and 135
            // with 65.
            foreach (int top in new[] { 100, 210 })
                Assert.True(chomper[top] > chomper[0] - 0.5f);
            foreach (int bottom in new[] { 25, 95 })
                Assert.True(flame[bottom] < flame[0] - 0.7f);
            foreach (int top in new[] { 65, 135 })
                Assert.True(flame[top] > flame[0] - 0.2f);
        }
    }
}
