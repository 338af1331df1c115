/*
 * Holds the game's shared state as static fields and builds its sprite animations. The shared
 * state is the life count, which AdjustLives keeps within 0 to 99, plus dialogue and progress
 * flags, the checkpoint position and which buttons the player may use. InitGameSettings creates
 * twelve player chains and six fire-boss chains, each of twelve numbered PNG frames. It places
 * them in two AnimationChainLists in a fixed order, then resets flags, lives, checkpoint and
 * button availability to their starting values. Every chain field and AvailableButtons stays null
 * until InitGameSettings runs, so it must be called before any of them is read. Calling it again
 * starts a fresh run with newly built chains. EnableFullScreen configures the graphics device and
 * is independent of the rest.
 */
using FlatRedBall.Graphics.Animation;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FlatRedBall;

namespace InnerDemons
{
    /// <summary>
    /// A static class, so there is exactly one copy of every value for the whole process: any
    /// screen or entity that writes a flag or the life count changes it for all readers, and
    /// nothing here resets it except InitGameSettings.
    /// </summary>
    static class GameSettings
    {

        // Life Count
        public const int MaxLives = 99;
        /// <summary>
        /// Lower bound used by AdjustLives; together with MaxLives it gives the range 0 to 99 that
        /// the clamp keeps LifeCount inside.
        /// </summary>
        public const int MinLives = 0;
        /// <summary>
        /// Starts at 3, the same value as StartingLives, and InitGameSettings sets it back to
        /// StartingLives. The field is public and writable, so only changes made through
        /// AdjustLives are clamped to the 0 to 99 range; a direct assignment can leave it anywhere.
        /// </summary>
        public static int LifeCount = 3;

        // Bools for reading/reseting dialogue
        public static bool playedOpeningDialogue = false;
        /// <summary>
        /// All dialogue and progress flags start false here and are set back to false by
        /// InitGameSettings. Each one holds its value across screens until that reset, because the
        /// class is static.
        /// </summary>
        public static bool playedNoteDialogue = false;
        public static bool noteRead = false;
        public static bool playedFireLevelDialogue = false;
        public static bool beatenFireLevel = false;
        public static bool preFireLevel = false;
        // Checkpoint Start
        public const float FireLevelStartX = -19.4f;
        /// <summary>
        /// Paired with FireLevelStartX as the fire level's starting point; both are constants, so
        /// they also serve as the value the checkpoint returns to on every reset.
        /// </summary>
        public const float FireLevelStartY = 4;
        /// <summary>
        /// The current respawn position, starting at the fire level start. Unlike the start
        /// constants it is writable, so other code can move it, and InitGameSettings puts it back
        /// to FireLevelStartX.
        /// </summary>
        public static float CheckPointX = FireLevelStartX;
        /// <summary>
        /// Y half of the checkpoint; it is reset together with CheckPointX in InitGameSettings so
        /// the two coordinates always return to the same start pair.
        /// </summary>
        public static float CheckPointY = FireLevelStartY;
        // Starting Lives
        public const int StartingLives = 3;
        // Available buttons
        public static bool[] AvailableButtons;

        // Load all animation and asign them.
        #region Animation

        public static AnimationChain grantRunR;
        /// <summary>
        /// Each grant* field holds one AnimationChain per action and facing, with R and L versions.
        /// All are null until InitGameSettings assigns new chains, and each call replaces them with
        /// fresh instances.
        /// </summary>
        public static AnimationChain grantRunL;
        public static AnimationChain grantHitR;
        public static AnimationChain grantHitL;
        public static AnimationChain grantAtkR;
        public static AnimationChain grantAtkL;
        public static AnimationChain grantJumpR;
        public static AnimationChain grantJumpL;
        public static AnimationChain grantNullR;
        public static AnimationChain grantNullL;
        public static AnimationChain grantDeathR;
        public static AnimationChain grantDeathL;

        /// <summary>
        /// Fire-boss chains cover only attack, death and hit in both facings. There is no idle, run
        /// or jump chain for the boss, so aclFireBoss holds six chains against the player's twelve.
        /// </summary>
        public static AnimationChain fireBossAtkR;
        public static AnimationChain fireBossAtkL;
        public static AnimationChain fireBossDeathR;
        public static AnimationChain fireBossDeathL;
        public static AnimationChain fireBossHitR;
        public static AnimationChain fireBossHitL;

        /// <summary>
        /// Created once by the field initializer and never replaced; InitGameSettings clears and
        /// refills it, so the same list object is kept for the whole process, holding the twelve
        /// player chains in a fixed index order.
        /// </summary>
        public static AnimationChainList acl = new AnimationChainList();
        /// <summary>
        /// Same lifetime as acl: one list object, cleared and refilled with the six fire-boss
        /// chains on every InitGameSettings call.
        /// </summary>
        public static AnimationChainList aclFireBoss = new AnimationChainList();

        #endregion

        /// <summary>
        /// Adds a signed amount to LifeCount and clamps the result to MinLives..MaxLives. For
        /// example, 3 plus 5 gives 8; 97 plus 5 would be 102, so it becomes 99; 2 plus -5 would be
        /// -3, so it becomes 0. A zero argument leaves the count unchanged through the middle
        /// branch.
        /// </summary>
        public static void AdjustLives(int lives)
        {
            // Upper clamp is checked first, so any sum above 99 stops here and returns. In C#'s
            // default unchecked context a sum past int.MaxValue wraps to a negative number, fails
            // this test and ends up at MinLives instead.
            if (LifeCount + lives > MaxLives)
            {
                // Clamps to the ceiling rather than adding, so a large gain, for example +50 at 80
                // lives, yields exactly 99 and the excess is discarded.
                LifeCount = MaxLives;
                return;
            }
            else if (LifeCount + lives <= MaxLives && LifeCount + lives >= MinLives)
            {
                // Reached only when the sum lies in 0..99 inclusive. The upper half of the test
                // repeats what the first branch already excluded, so in practice only the lower
                // bound is being checked here.
                LifeCount += lives;
                return;
            }
            else
            {
                // Only sums below MinLives reach here, so any loss larger than the current count
                // floors LifeCount at 0 rather than leaving it negative.
                LifeCount = MinLives;
            }
        }

        /// <summary>
        /// Must run before any chain field, acl, aclFireBoss's contents or AvailableButtons is
        /// used. It first builds every animation, then resets all game progress. Running it again
        /// discards the chains built last time, refills both lists without duplicates, and restores
        /// lives, checkpoint, flags and buttons to their starting values.
        /// </summary>
        public static void InitGameSettings()
        {
            #region Animation Initialization

            // New chain objects are created on each call rather than emptied. Any object that kept
            // a reference to an earlier chain keeps that old instance, since reassigning a field
            // does not change other references to it.
            grantRunR = new AnimationChain();
            grantRunL = new AnimationChain();
            grantHitR = new AnimationChain();
            grantHitL = new AnimationChain();
            grantAtkR = new AnimationChain();
            grantAtkL = new AnimationChain();
            grantNullR = new AnimationChain();
            grantNullL = new AnimationChain();
            grantJumpR = new AnimationChain();
            grantJumpL = new AnimationChain();
            grantDeathR = new AnimationChain();
            grantDeathL = new AnimationChain();

            #region Grant Idle Right
            // Idle frames use 0.07 seconds each, slower than the 0.05 seconds of every other
            // chain. Twelve frames give 0.84 seconds per pass. Frames are added in the numeric
            // order of the file names, which is the order they play in, and each names the
            // "Global" content manager.
            grantNullR.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_R\Grant_resting_R0001.png",
                                              0.07f, "Global"));
            grantNullR.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_R\Grant_resting_R0002.png",
                                              0.07f, "Global"));
            grantNullR.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_R\Grant_resting_R0003.png",
                                              0.07f, "Global"));
            grantNullR.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_R\Grant_resting_R0004.png",
                                              0.07f, "Global"));
            grantNullR.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_R\Grant_resting_R0005.png",
                                              0.07f, "Global"));
            grantNullR.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_R\Grant_resting_R0006.png",
                                              0.07f, "Global"));
            grantNullR.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_R\Grant_resting_R0007.png",
                                             0.07f, "Global"));
            grantNullR.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_R\Grant_resting_R0008.png",
                                             0.07f, "Global"));
            grantNullR.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_R\Grant_resting_R0009.png",
                                               0.07f, "Global"));
            grantNullR.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_R\Grant_resting_R0010.png",
                                              0.07f, "Global"));
            grantNullR.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_R\Grant_resting_R0011.png",
                                              0.07f, "Global"));
            grantNullR.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_R\Grant_resting_R0012.png",
                                              0.07f, "Global"));

            #endregion

            #region Grant Idle Left
            // Left-facing idle mirrors the right-facing chain: the same twelve frames at 0.07
            // seconds, so both facings take 0.84 seconds per pass. Keeping the two in step matters
            // if code swaps facing while idle and expects matching frame counts.
            grantNullL.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_L\Grant_resting_L0001.png",
                                              0.07f, "Global"));
            grantNullL.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_L\Grant_resting_L0002.png",
                                              0.07f, "Global"));
            grantNullL.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_L\Grant_resting_L0003.png",
                                              0.07f, "Global"));
            grantNullL.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_L\Grant_resting_L0004.png",
                                              0.07f, "Global"));
            grantNullL.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_L\Grant_resting_L0005.png",
                                              0.07f, "Global"));
            grantNullL.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_L\Grant_resting_L0006.png",
                                              0.07f, "Global"));
            grantNullL.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_L\Grant_resting_L0007.png",
                                              0.07f, "Global"));
            grantNullL.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_L\Grant_resting_L0008.png",
                                              0.07f, "Global"));
            grantNullL.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_L\Grant_resting_L0009.png",
                                              0.07f, "Global"));
            grantNullL.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_L\Grant_resting_L0010.png",
                                              0.07f, "Global"));
            grantNullL.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_L\Grant_resting_L0011.png",
                                              0.07f, "Global"));
            grantNullL.Add(new AnimationFrame(@"Content\Animation\Grant_Resting_L\Grant_resting_L0012.png",
                                              0.07f, "Global"));
            #endregion

            #region Grant Run Right

            // Run frames last 0.05 seconds each, so twelve frames take 0.6 seconds per pass. The
            // paths follow the folder-and-suffix pattern Grant_Run_R with numbers 0001 to 0012; a
            // renamed file would break only this one frame entry.
            grantRunR.Add(new AnimationFrame(@"Content\Animation\Grant_Run_R\Grant_run_R0001.png",
                                                0.05f, "Global"));
            grantRunR.Add(new AnimationFrame(@"Content\Animation\Grant_Run_R\Grant_run_R0002.png",
                                                0.05f, "Global"));
            grantRunR.Add(new AnimationFrame(@"Content\Animation\Grant_Run_R\Grant_run_R0003.png",
                                                0.05f, "Global"));
            grantRunR.Add(new AnimationFrame(@"Content\Animation\Grant_Run_R\Grant_run_R0004.png",
                                                0.05f, "Global"));
            grantRunR.Add(new AnimationFrame(@"Content\Animation\Grant_Run_R\Grant_run_R0005.png",
                                                0.05f, "Global"));
            grantRunR.Add(new AnimationFrame(@"Content\Animation\Grant_Run_R\Grant_run_R0006.png",
                                                0.05f, "Global"));
            grantRunR.Add(new AnimationFrame(@"Content\Animation\Grant_Run_R\Grant_run_R0007.png",
                                                  0.05f, "Global"));
            grantRunR.Add(new AnimationFrame(@"Content\Animation\Grant_Run_R\Grant_run_R0008.png",
                                                  0.05f, "Global"));
            grantRunR.Add(new AnimationFrame(@"Content\Animation\Grant_Run_R\Grant_run_R0009.png",
                                                  0.05f, "Global"));
            grantRunR.Add(new AnimationFrame(@"Content\Animation\Grant_Run_R\Grant_run_R0010.png",
                                                  0.05f, "Global"));
            grantRunR.Add(new AnimationFrame(@"Content\Animation\Grant_Run_R\Grant_run_R0011.png",
                                                  0.05f, "Global"));
            grantRunR.Add(new AnimationFrame(@"Content\Animation\Grant_Run_R\Grant_run_R0012.png",
                                                  0.05f, "Global"));

            #endregion

            #region Grant Run Left

            // Left-facing run uses the Grant_Run_L folder with the same twelve frames at 0.05
            // seconds. It matches the right-facing chain's 0.6 seconds, so a frame index taken
            // from one direction is valid in the other.
            grantRunL.Add(new AnimationFrame(@"Content\Animation\Grant_Run_L\Grant_run_L0001.png",
                                                0.05f, "Global"));
            grantRunL.Add(new AnimationFrame(@"Content\Animation\Grant_Run_L\Grant_run_L0002.png",
                                                0.05f, "Global"));
            grantRunL.Add(new AnimationFrame(@"Content\Animation\Grant_Run_L\Grant_run_L0003.png",
                                                0.05f, "Global"));
            grantRunL.Add(new AnimationFrame(@"Content\Animation\Grant_Run_L\Grant_run_L0004.png",
                                                0.05f, "Global"));
            grantRunL.Add(new AnimationFrame(@"Content\Animation\Grant_Run_L\Grant_run_L0005.png",
                                                0.05f, "Global"));
            grantRunL.Add(new AnimationFrame(@"Content\Animation\Grant_Run_L\Grant_run_L0006.png",
                                                0.05f, "Global"));
            grantRunL.Add(new AnimationFrame(@"Content\Animation\Grant_Run_L\Grant_run_L0007.png",
                                                  0.05f, "Global"));
            grantRunL.Add(new AnimationFrame(@"Content\Animation\Grant_Run_L\Grant_run_L0008.png",
                                                  0.05f, "Global"));
            grantRunL.Add(new AnimationFrame(@"Content\Animation\Grant_Run_L\Grant_run_L0009.png",
                                                  0.05f, "Global"));
            grantRunL.Add(new AnimationFrame(@"Content\Animation\Grant_Run_L\Grant_run_L0010.png",
                                                  0.05f, "Global"));
            grantRunL.Add(new AnimationFrame(@"Content\Animation\Grant_Run_L\Grant_run_L0011.png",
                                                  0.05f, "Global"));
            grantRunL.Add(new AnimationFrame(@"Content\Animation\Grant_Run_L\Grant_run_L0012.png",
                                                  0.05f, "Global"));

            #endregion

            #region Grant Hit Right
            // Hit reaction, twelve frames at 0.05 seconds, 0.6 seconds total. Frame files come
            // from Grant_Hit_R, numbered 0001 to 0012 and added in that order.
            grantHitR.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_R\Grant_hit_R0001.png",
                                                0.05f, "Global"));
            grantHitR.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_R\Grant_hit_R0002.png",
                                                0.05f, "Global"));
            grantHitR.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_R\Grant_hit_R0003.png",
                                                0.05f, "Global"));
            grantHitR.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_R\Grant_hit_R0004.png",
                                                0.05f, "Global"));
            grantHitR.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_R\Grant_hit_R0005.png",
                                                0.05f, "Global"));
            grantHitR.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_R\Grant_hit_R0006.png",
                                                0.05f, "Global"));
            grantHitR.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_R\Grant_hit_R0007.png",
                                                  0.05f, "Global"));
            grantHitR.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_R\Grant_hit_R0008.png",
                                                  0.05f, "Global"));
            grantHitR.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_R\Grant_hit_R0009.png",
                                                  0.05f, "Global"));
            grantHitR.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_R\Grant_hit_R0010.png",
                                                  0.05f, "Global"));
            grantHitR.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_R\Grant_hit_R0011.png",
                                                  0.05f, "Global"));
            grantHitR.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_R\Grant_hit_R0012.png",
                                                  0.05f, "Global"));

            #endregion

            #region Grant Hit Left
            // Left-facing hit chain from Grant_Hit_L. Its count and timing are identical to the
            // right-facing chain, so both facings give the same 0.6 second reaction.
            grantHitL.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_L\Grant_hit_L0001.png",
                                                0.05f, "Global"));
            grantHitL.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_L\Grant_hit_L0002.png",
                                                0.05f, "Global"));
            grantHitL.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_L\Grant_hit_L0003.png",
                                                0.05f, "Global"));
            grantHitL.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_L\Grant_hit_L0004.png",
                                                0.05f, "Global"));
            grantHitL.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_L\Grant_hit_L0005.png",
                                                0.05f, "Global"));
            grantHitL.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_L\Grant_hit_L0006.png",
                                                0.05f, "Global"));
            grantHitL.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_L\Grant_hit_L0007.png",
                                                  0.05f, "Global"));
            grantHitL.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_L\Grant_hit_L0008.png",
                                                  0.05f, "Global"));
            grantHitL.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_L\Grant_hit_L0009.png",
                                                  0.05f, "Global"));
            grantHitL.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_L\Grant_hit_L0010.png",
                                                  0.05f, "Global"));
            grantHitL.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_L\Grant_hit_L0011.png",
                                                  0.05f, "Global"));
            grantHitL.Add(new AnimationFrame(@"Content\Animation\Grant_Hit_L\Grant_hit_L0012.png",
                                                  0.05f, "Global"));

            #endregion

            #region Grant Attack Right
            // Attack chain, twelve frames at 0.05 seconds from Grant_Attack_R. Any code that waits
            // for the attack to finish sees 0.6 seconds per pass, and changing a frame length here
            // changes that total.
            grantAtkR.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_R\Grant_attack_R0001.png",
                                                0.05f, "Global"));
            grantAtkR.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_R\Grant_attack_R0002.png",
                                                0.05f, "Global"));
            grantAtkR.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_R\Grant_attack_R0003.png",
                                                0.05f, "Global"));
            grantAtkR.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_R\Grant_attack_R0004.png",
                                                0.05f, "Global"));
            grantAtkR.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_R\Grant_attack_R0005.png",
                                                0.05f, "Global"));
            grantAtkR.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_R\Grant_attack_R0006.png",
                                                0.05f, "Global"));
            grantAtkR.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_R\Grant_attack_R0007.png",
                                                  0.05f, "Global"));
            grantAtkR.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_R\Grant_attack_R0008.png",
                                                  0.05f, "Global"));
            grantAtkR.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_R\Grant_attack_R0009.png",
                                                  0.05f, "Global"));
            grantAtkR.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_R\Grant_attack_R0010.png",
                                                  0.05f, "Global"));
            grantAtkR.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_R\Grant_attack_R0011.png",
                                                  0.05f, "Global"));
            grantAtkR.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_R\Grant_attack_R0012.png",
                                                  0.05f, "Global"));

            #endregion

            #region Grant Attack Left
            // Left-facing attack from Grant_Attack_L, matching the right-facing chain frame for
            // frame at 0.05 seconds, 0.6 seconds in all.
            grantAtkL.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_L\Grant_attack_L0001.png",
                                                0.05f, "Global"));
            grantAtkL.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_L\Grant_attack_L0002.png",
                                                0.05f, "Global"));
            grantAtkL.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_L\Grant_attack_L0003.png",
                                                0.05f, "Global"));
            grantAtkL.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_L\Grant_attack_L0004.png",
                                                0.05f, "Global"));
            grantAtkL.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_L\Grant_attack_L0005.png",
                                                0.05f, "Global"));
            grantAtkL.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_L\Grant_attack_L0006.png",
                                                0.05f, "Global"));
            grantAtkL.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_L\Grant_attack_L0007.png",
                                                  0.05f, "Global"));
            grantAtkL.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_L\Grant_attack_L0008.png",
                                                  0.05f, "Global"));
            grantAtkL.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_L\Grant_attack_L0009.png",
                                                  0.05f, "Global"));
            grantAtkL.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_L\Grant_attack_L0010.png",
                                                  0.05f, "Global"));
            grantAtkL.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_L\Grant_attack_L0011.png",
                                                  0.05f, "Global"));
            grantAtkL.Add(new AnimationFrame(@"Content\Animation\Grant_Attack_L\Grant_attack_L0012.png",
                                                  0.05f, "Global"));

            #endregion

            #region Grant Jump Right
            // Jump chain, twelve frames at 0.05 seconds from Grant_Jump_R. At 0.6 seconds per pass
            // the animation runs on its own clock, independent of how long any jump actually
            // lasts.
            grantJumpR.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_R\Grant_jump_R0001.png",
                                                0.05f, "Global"));
            grantJumpR.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_R\Grant_jump_R0002.png",
                                                0.05f, "Global"));
            grantJumpR.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_R\Grant_jump_R0003.png",
                                                0.05f, "Global"));
            grantJumpR.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_R\Grant_jump_R0004.png",
                                                0.05f, "Global"));
            grantJumpR.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_R\Grant_jump_R0005.png",
                                                0.05f, "Global"));
            grantJumpR.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_R\Grant_jump_R0006.png",
                                                0.05f, "Global"));
            grantJumpR.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_R\Grant_jump_R0007.png",
                                                  0.05f, "Global"));
            grantJumpR.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_R\Grant_jump_R0008.png",
                                                  0.05f, "Global"));
            grantJumpR.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_R\Grant_jump_R0009.png",
                                                  0.05f, "Global"));
            grantJumpR.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_R\Grant_jump_R0010.png",
                                                  0.05f, "Global"));
            grantJumpR.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_R\Grant_jump_R0011.png",
                                                  0.05f, "Global"));
            grantJumpR.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_R\Grant_jump_R0012.png",
                                                  0.05f, "Global"));

            #endregion

            #region Grant Jump Left
            // Left-facing jump from Grant_Jump_L, same twelve frames at 0.05 seconds as the
            // right-facing chain.
            grantJumpL.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_L\Grant_jump_L0001.png",
                                                0.05f, "Global"));
            grantJumpL.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_L\Grant_jump_L0002.png",
                                                0.05f, "Global"));
            grantJumpL.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_L\Grant_jump_L0003.png",
                                                0.05f, "Global"));
            grantJumpL.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_L\Grant_jump_L0004.png",
                                                0.05f, "Global"));
            grantJumpL.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_L\Grant_jump_L0005.png",
                                                0.05f, "Global"));
            grantJumpL.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_L\Grant_jump_L0006.png",
                                                0.05f, "Global"));
            grantJumpL.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_L\Grant_jump_L0007.png",
                                                  0.05f, "Global"));
            grantJumpL.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_L\Grant_jump_L0008.png",
                                                  0.05f, "Global"));
            grantJumpL.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_L\Grant_jump_L0009.png",
                                                  0.05f, "Global"));
            grantJumpL.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_L\Grant_jump_L0010.png",
                                                  0.05f, "Global"));
            grantJumpL.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_L\Grant_jump_L0011.png",
                                                  0.05f, "Global"));
            grantJumpL.Add(new AnimationFrame(@"Content\Animation\Grant_Jump_L\Grant_jump_L0012.png",
                                                  0.05f, "Global"));

            #endregion

            #region Grant Death Right
            // Death chain, twelve frames at 0.05 seconds from Grant_Death_R, 0.6 seconds per pass.
            // Nothing in this file stops a chain from looping; whether it plays once is decided by
            // the code that plays it.
            grantDeathR.Add(new AnimationFrame(@"Content\Animation\Grant_Death_R\Grant_death_R0001.png",
                                                0.05f, "Global"));
            grantDeathR.Add(new AnimationFrame(@"Content\Animation\Grant_Death_R\Grant_death_R0002.png",
                                                0.05f, "Global"));
            grantDeathR.Add(new AnimationFrame(@"Content\Animation\Grant_Death_R\Grant_death_R0003.png",
                                                0.05f, "Global"));
            grantDeathR.Add(new AnimationFrame(@"Content\Animation\Grant_Death_R\Grant_death_R0004.png",
                                                0.05f, "Global"));
            grantDeathR.Add(new AnimationFrame(@"Content\Animation\Grant_Death_R\Grant_death_R0005.png",
                                                0.05f, "Global"));
            grantDeathR.Add(new AnimationFrame(@"Content\Animation\Grant_Death_R\Grant_death_R0006.png",
                                                0.05f, "Global"));
            grantDeathR.Add(new AnimationFrame(@"Content\Animation\Grant_Death_R\Grant_death_R0007.png",
                                                  0.05f, "Global"));
            grantDeathR.Add(new AnimationFrame(@"Content\Animation\Grant_Death_R\Grant_death_R0008.png",
                                                  0.05f, "Global"));
            grantDeathR.Add(new AnimationFrame(@"Content\Animation\Grant_Death_R\Grant_death_R0009.png",
                                                  0.05f, "Global"));
            grantDeathR.Add(new AnimationFrame(@"Content\Animation\Grant_Death_R\Grant_death_R0010.png",
                                                  0.05f, "Global"));
            grantDeathR.Add(new AnimationFrame(@"Content\Animation\Grant_Death_R\Grant_death_R0011.png",
                                                  0.05f, "Global"));
            grantDeathR.Add(new AnimationFrame(@"Content\Animation\Grant_Death_R\Grant_death_R0012.png",
                                                  0.05f, "Global"));

            #endregion

            #region Grant Death Left
            // Left-facing death from Grant_Death_L, mirroring the right-facing chain's twelve
            // frames and 0.6 second length.
            grantDeathL.Add(new AnimationFrame(@"Content\Animation\Grant_Death_L\Grant_death_L0001.png",
                                                0.05f, "Global"));
            grantDeathL.Add(new AnimationFrame(@"Content\Animation\Grant_Death_L\Grant_death_L0002.png",
                                                0.05f, "Global"));
            grantDeathL.Add(new AnimationFrame(@"Content\Animation\Grant_Death_L\Grant_death_L0003.png",
                                                0.05f, "Global"));
            grantDeathL.Add(new AnimationFrame(@"Content\Animation\Grant_Death_L\Grant_death_L0004.png",
                                                0.05f, "Global"));
            grantDeathL.Add(new AnimationFrame(@"Content\Animation\Grant_Death_L\Grant_death_L0005.png",
                                                0.05f, "Global"));
            grantDeathL.Add(new AnimationFrame(@"Content\Animation\Grant_Death_L\Grant_death_L0006.png",
                                                0.05f, "Global"));
            grantDeathL.Add(new AnimationFrame(@"Content\Animation\Grant_Death_L\Grant_death_L0007.png",
                                                  0.05f, "Global"));
            grantDeathL.Add(new AnimationFrame(@"Content\Animation\Grant_Death_L\Grant_death_L0008.png",
                                                  0.05f, "Global"));
            grantDeathL.Add(new AnimationFrame(@"Content\Animation\Grant_Death_L\Grant_death_L0009.png",
                                                  0.05f, "Global"));
            grantDeathL.Add(new AnimationFrame(@"Content\Animation\Grant_Death_L\Grant_death_L0010.png",
                                                  0.05f, "Global"));
            grantDeathL.Add(new AnimationFrame(@"Content\Animation\Grant_Death_L\Grant_death_L0011.png",
                                                  0.05f, "Global"));
            grantDeathL.Add(new AnimationFrame(@"Content\Animation\Grant_Death_L\Grant_death_L0012.png",
                                                  0.05f, "Global"));

            #endregion

            // acl lives across calls, because its field initializer runs only once. Without this
            // Clear, a second InitGameSettings would leave 24 entries, the 12 stale chains
            // followed by the 12 new ones, and lookups by position would return the old chains.
            acl.Clear();
            // Order fixes each chain's index: 0 idle R, 1 idle L, 2 run R, 3 run L, 4 hit R, 5 hit
            // L, 6 attack R, 7 attack L, 8 jump R, 9 jump L, 10 death R, 11 death L. Right always
            // sits at the even index, with left one above it.
            acl.Add(grantNullR);
            acl.Add(grantNullL);
            acl.Add(grantRunR);
            acl.Add(grantRunL);
            acl.Add(grantHitR);
            acl.Add(grantHitL);
            acl.Add(grantAtkR);
            acl.Add(grantAtkL);
            acl.Add(grantJumpR);
            acl.Add(grantJumpL);
            acl.Add(grantDeathR);
            // Last of twelve adds; no Name is set on any chain in this method, so code using acl
            // can tell the chains apart only by position or by the field references.
            acl.Add(grantDeathL);


            #region Fire Boss Animation Initialization

            // Boss chains are recreated on each call, like the player chains, so earlier
            // references keep the old instances while the fields and aclFireBoss get the new ones.
            fireBossAtkR = new AnimationChain();
            fireBossAtkL = new AnimationChain();
            fireBossDeathR = new AnimationChain();
            fireBossDeathL = new AnimationChain();
            fireBossHitR = new AnimationChain();
            fireBossHitL = new AnimationChain();

            #region Attack Right
            // Boss attack, twelve frames at 0.05 seconds from Fire_Boss_Attack_R, 0.6 seconds per
            // pass. These file names are lower case, fire_boss_attack_R0001 and so on, unlike the
            // capitalised player frames, so they must match exactly as written.
            fireBossAtkR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_R\fire_boss_attack_R0001.png",
                                                0.05f, "Global"));
            fireBossAtkR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_R\fire_boss_attack_R0002.png",
                                                0.05f, "Global"));
            fireBossAtkR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_R\fire_boss_attack_R0003.png",
                                                0.05f, "Global"));
            fireBossAtkR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_R\fire_boss_attack_R0004.png",
                                                0.05f, "Global"));
            fireBossAtkR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_R\fire_boss_attack_R0005.png",
                                                0.05f, "Global"));
            fireBossAtkR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_R\fire_boss_attack_R0006.png",
                                                0.05f, "Global"));
            fireBossAtkR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_R\fire_boss_attack_R0007.png",
                                                  0.05f, "Global"));
            fireBossAtkR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_R\fire_boss_attack_R0008.png",
                                                  0.05f, "Global"));
            fireBossAtkR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_R\fire_boss_attack_R0009.png",
                                                  0.05f, "Global"));
            fireBossAtkR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_R\fire_boss_attack_R0010.png",
                                                  0.05f, "Global"));
            fireBossAtkR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_R\fire_boss_attack_R0011.png",
                                                  0.05f, "Global"));
            fireBossAtkR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_R\fire_boss_attack_R0012.png",
                                                  0.05f, "Global"));

            #endregion

            #region Attack Left
            // Left-facing boss attack from Fire_Boss_Attack_L, with the same twelve frames and
            // 0.05 second timing as the right-facing chain.
            fireBossAtkL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_L\fire_boss_attack_L0001.png",
                                                0.05f, "Global"));
            fireBossAtkL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_L\fire_boss_attack_L0002.png",
                                                0.05f, "Global"));
            fireBossAtkL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_L\fire_boss_attack_L0003.png",
                                                0.05f, "Global"));
            fireBossAtkL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_L\fire_boss_attack_L0004.png",
                                                0.05f, "Global"));
            fireBossAtkL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_L\fire_boss_attack_L0005.png",
                                                0.05f, "Global"));
            fireBossAtkL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_L\fire_boss_attack_L0006.png",
                                                0.05f, "Global"));
            fireBossAtkL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_L\fire_boss_attack_L0007.png",
                                                  0.05f, "Global"));
            fireBossAtkL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_L\fire_boss_attack_L0008.png",
                                                  0.05f, "Global"));
            fireBossAtkL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_L\fire_boss_attack_L0009.png",
                                                  0.05f, "Global"));
            fireBossAtkL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_L\fire_boss_attack_L0010.png",
                                                  0.05f, "Global"));
            fireBossAtkL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_L\fire_boss_attack_L0011.png",
                                                  0.05f, "Global"));
            fireBossAtkL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Attack_L\fire_boss_attack_L0012.png",
                                                  0.05f, "Global"));

            #endregion

            #region Death Right
            // Boss death, twelve frames at 0.05 seconds from Fire_Boss_Death_R, 0.6 seconds per
            // pass.
            fireBossDeathR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_R\fire_boss_death_R0001.png",
                                                0.05f, "Global"));
            fireBossDeathR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_R\fire_boss_death_R0002.png",
                                                0.05f, "Global"));
            fireBossDeathR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_R\fire_boss_death_R0003.png",
                                                0.05f, "Global"));
            fireBossDeathR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_R\fire_boss_death_R0004.png",
                                                0.05f, "Global"));
            fireBossDeathR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_R\fire_boss_death_R0005.png",
                                                0.05f, "Global"));
            fireBossDeathR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_R\fire_boss_death_R0006.png",
                                                0.05f, "Global"));
            fireBossDeathR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_R\fire_boss_death_R0007.png",
                                                  0.05f, "Global"));
            fireBossDeathR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_R\fire_boss_death_R0008.png",
                                                  0.05f, "Global"));
            fireBossDeathR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_R\fire_boss_death_R0009.png",
                                                  0.05f, "Global"));
            fireBossDeathR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_R\fire_boss_death_R0010.png",
                                                  0.05f, "Global"));
            fireBossDeathR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_R\fire_boss_death_R0011.png",
                                                  0.05f, "Global"));
            fireBossDeathR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_R\fire_boss_death_R0012.png",
                                                  0.05f, "Global"));

            #endregion

            #region Death Left
            // Left-facing boss death from Fire_Boss_Death_L, identical in count and timing to the
            // right-facing chain.
            fireBossDeathL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_L\fire_boss_death_L0001.png",
                                                0.05f, "Global"));
            fireBossDeathL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_L\fire_boss_death_L0002.png",
                                                0.05f, "Global"));
            fireBossDeathL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_L\fire_boss_death_L0003.png",
                                                0.05f, "Global"));
            fireBossDeathL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_L\fire_boss_death_L0004.png",
                                                0.05f, "Global"));
            fireBossDeathL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_L\fire_boss_death_L0005.png",
                                                0.05f, "Global"));
            fireBossDeathL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_L\fire_boss_death_L0006.png",
                                                0.05f, "Global"));
            fireBossDeathL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_L\fire_boss_death_L0007.png",
                                                  0.05f, "Global"));
            fireBossDeathL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_L\fire_boss_death_L0008.png",
                                                  0.05f, "Global"));
            fireBossDeathL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_L\fire_boss_death_L0009.png",
                                                  0.05f, "Global"));
            fireBossDeathL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_L\fire_boss_death_L0010.png",
                                                  0.05f, "Global"));
            fireBossDeathL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_L\fire_boss_death_L0011.png",
                                                  0.05f, "Global"));
            fireBossDeathL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Death_L\fire_boss_death_L0012.png",
                                                  0.05f, "Global"));

            #endregion

            #region Hit Right
            // Boss hit reaction, twelve frames at 0.05 seconds from Fire_Boss_Hit_R.
            fireBossHitR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_R\fire_boss_hit_R0001.png",
                                                0.05f, "Global"));
            fireBossHitR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_R\fire_boss_hit_R0002.png",
                                                0.05f, "Global"));
            fireBossHitR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_R\fire_boss_hit_R0003.png",
                                                0.05f, "Global"));
            fireBossHitR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_R\fire_boss_hit_R0004.png",
                                                0.05f, "Global"));
            fireBossHitR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_R\fire_boss_hit_R0005.png",
                                                0.05f, "Global"));
            fireBossHitR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_R\fire_boss_hit_R0006.png",
                                                0.05f, "Global"));
            fireBossHitR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_R\fire_boss_hit_R0007.png",
                                                  0.05f, "Global"));
            fireBossHitR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_R\fire_boss_hit_R0008.png",
                                                  0.05f, "Global"));
            fireBossHitR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_R\fire_boss_hit_R0009.png",
                                                  0.05f, "Global"));
            fireBossHitR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_R\fire_boss_hit_R0010.png",
                                                  0.05f, "Global"));
            fireBossHitR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_R\fire_boss_hit_R0011.png",
                                                  0.05f, "Global"));
            fireBossHitR.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_R\fire_boss_hit_R0012.png",
                                                  0.05f, "Global"));

            #endregion

            #region Hit Left
            // Left-facing boss hit from Fire_Boss_Hit_L, matching the right-facing chain at 0.05
            // seconds for each of its twelve frames.
            fireBossHitL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_L\fire_boss_hit_L0001.png",
                                                0.05f, "Global"));
            fireBossHitL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_L\fire_boss_hit_L0002.png",
                                                0.05f, "Global"));
            fireBossHitL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_L\fire_boss_hit_L0003.png",
                                                0.05f, "Global"));
            fireBossHitL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_L\fire_boss_hit_L0004.png",
                                                0.05f, "Global"));
            fireBossHitL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_L\fire_boss_hit_L0005.png",
                                                0.05f, "Global"));
            fireBossHitL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_L\fire_boss_hit_L0006.png",
                                                0.05f, "Global"));
            fireBossHitL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_L\fire_boss_hit_L0007.png",
                                                  0.05f, "Global"));
            fireBossHitL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_L\fire_boss_hit_L0008.png",
                                                  0.05f, "Global"));
            fireBossHitL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_L\fire_boss_hit_L0009.png",
                                                  0.05f, "Global"));
            fireBossHitL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_L\fire_boss_hit_L0010.png",
                                                  0.05f, "Global"));
            fireBossHitL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_L\fire_boss_hit_L0011.png",
                                                  0.05f, "Global"));
            fireBossHitL.Add(new AnimationFrame(@"Content\Animation\Fire_Boss_Hit_L\fire_boss_hit_L0012.png",
                                                  0.05f, "Global"));

            #endregion

            // Cleared for the same reason as acl: the list object persists, so refilling without
            // clearing would stack a second set of six chains after the first.
            aclFireBoss.Clear();
            // Boss index order: 0 attack R, 1 attack L, 2 death R, 3 death L, 4 hit R, 5 hit L. As
            // in acl, right is even and left is one above it, but the action order differs from
            // the player's list, so an index means different things in the two lists.
            aclFireBoss.Add(fireBossAtkR);
            aclFireBoss.Add(fireBossAtkL);
            aclFireBoss.Add(fireBossDeathR);
            aclFireBoss.Add(fireBossDeathL);
            aclFireBoss.Add(fireBossHitR);
            aclFireBoss.Add(fireBossHitL);

            #endregion

            #endregion
            // Progress reset begins after all chains are built. Every dialogue and level flag goes
            // back to false, so a repeated call replays the opening, note and fire-level dialogue
            // as if on a first run.
            playedOpeningDialogue = false;
            playedNoteDialogue = false;
            noteRead = false;
            playedFireLevelDialogue = false;
            beatenFireLevel = false;
            preFireLevel = false;
            // Lives go back to StartingLives, 3, by direct assignment; this bypasses AdjustLives,
            // which is harmless because 3 is inside the 0 to 99 range.
            LifeCount = StartingLives;
            // The checkpoint returns to the fire level start, -19.4 and 4, discarding any
            // checkpoint reached earlier in the run.
            CheckPointX = FireLevelStartX;
            CheckPointY = FireLevelStartY;
            // Used to keep track of which button's available to the player
            AvailableButtons = new bool[10];
            // Set all buttons to false
            for (int i = 0; i < AvailableButtons.Length;i++ )
            {
                // Every slot starts false, so only the entries switched on below, or later by
                // other code, count as available. The array is newly allocated on each call, so
                // earlier unlocks are lost on reset.
                AvailableButtons[i] = false;
            }
            // Except D-PAD and B
            AvailableButtons[(int)TextBoxEnums.TextBoxButtons.B] = true;
            // B and the D-pad are the only buttons enabled from the start. The enum values are
            // cast to int and used as indices, so each must lie in 0 to 9 or the write throws
            // IndexOutOfRangeException. These writes come after the loop so it does not overwrite
            // them.
            AvailableButtons[(int)TextBoxEnums.TextBoxButtons.DPAD] = true;
        }


        #region Functions for setting the screen settings

        /// <summary>
        /// Sets the preferred back buffer size on the XNA GraphicsDeviceManager, then asks
        /// FlatRedBall's graphics options to go full screen. A null graphics argument throws
        /// NullReferenceException on the first property write, before the full-screen call runs.
        /// </summary>
        public static void EnableFullScreen(Microsoft.Xna.Framework.GraphicsDeviceManager graphics)
        {
            // These two values are the resolution passed to SetFullScreen, 1024 by 768. They are
            // separate from the back buffer numbers set on the manager below.
            int screenWidth = 1024;
            int screenHeight = 768;

            // The preferred back buffer is set to 1280 by 1080, which differs from the 1024 by 768
            // handed to SetFullScreen. These are only preferences stored on the manager; this
            // method calls nothing on the manager to apply them.
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 1080;

            // Full-screen mode is requested through FlatRedBall's global GraphicsOptions with the
            // 1024 by 768 pair. This is the step that acts on screen mode, since the manager
            // properties above are only stored preferences.
            FlatRedBallServices.GraphicsOptions.SetFullScreen(screenWidth, screenHeight);

        }

        #endregion
   
    }
}
