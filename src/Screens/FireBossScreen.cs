/*
 * Runs the fire boss fight. A keyboard-driven hero sprite runs, double-jumps and swings a sword
 * against a boss that hops between the platform rectangles of a loaded shape collection. The
 * constructor builds every sprite, shape and sound once; after that, each Activity call hands all
 * logic to MainActivity. MainActivity reads input, sets the hero's boolean state flags, resolves
 * collisions, applies damage through the UIScreen health bars and schedules boss moves as timed
 * MethodInstructions. Each ending goes through FadeToBlack, which later calls IsActivityOver by
 * name to stop the sounds and set the next screen; Destroy removes everything the constructor
 * added.
 */
#region using Statements

using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using FlatRedBall;
using FlatRedBall.Audio;
using FlatRedBall.Input;
using FlatRedBall.Instructions;
using FlatRedBall.Graphics.Animation;
using FlatRedBall.Graphics.Model;
using FlatRedBall.Math;
using FlatRedBall.Math.Geometry;
using FlatRedBall.AI.Pathfinding;

#endregion

namespace InnerDemons.Screens
{
    class FireBossScreen : Screen
    {
        #region Const Declares
        /// <summary>
        /// This serves both as the hero's run speed in units per second and, in MainActivity, as the
        /// boss's wait in seconds before it changes platform.
        /// </summary>
        private const float mUnitsPerSecond = 15;
        /// <summary>
        /// Added to the hero's Y once per jump press, scaled by frame time, so at 60 frames per
        /// second a press lifts the hero about 250 / 60 ≈ 4.2 units.
        /// </summary>
        private const float mJumpHeight = 250f;
        /// <summary>
        /// Gravity. MainActivity assigns the hero's YVelocity from this each frame rather than
        /// accumulating it, e.g. -800 / 60 ≈ -13.3 units per second at 60 frames per second.
        /// </summary>
        private const float mFallSpeed = 800;
        /// <summary>
        /// Passed to the hero health bar on each frame the boss's box overlaps the hero's box while
        /// the hero is not attacking.
        /// </summary>
        private const float HitRate = -10;
        /// <summary>
        /// Negated at each use, so the boss health bar receives +20 per sword hit and per frame
        /// that D9 is held.
        /// </summary>
        private const float BossHitRate = -20;
        /// <summary>
        /// HitDisplacement and HitUPS are only ever used as their product, 1.2 × 1.2 = 1.44 units
        /// of knockback applied in a single frame.
        /// </summary>
        private const float HitDisplacement = 1.2f;
        private const float HitUPS = 1.2f;
        #endregion

        #region Sprite, Shape Collection, and Shape Declarations
        /// <summary>
        /// The player-controlled sprite; MainActivity tests its box, mGrantCollision, and the sword
        /// box against the level and the boss.
        /// </summary>
        private Sprite grant;
        private Sprite boss;
        private AxisAlignedRectangle mGrantCollision;
        private AxisAlignedRectangle mBossCollision;
        /// <summary>
        /// Outer walls of the room. They push the hero back but, unlike shapeCollection, never end
        /// a jump.
        /// </summary>
        private ShapeCollection levelBounds;
        /// <summary>
        /// Platform rectangles. Touching any of them lands the hero and clears both jump flags, and
        /// the boss teleports between their positions in list order.
        /// </summary>
        private ShapeCollection shapeCollection;
        /// <summary>
        /// Full-screen overlay kept centered on the camera; FadeToBlack shows it and ramps its
        /// alpha for the screen change.
        /// </summary>
        private Sprite fadeToBlack;
        /// <summary>
        /// Attack hit box, repositioned every frame by UpdateSwordBox beside the hero's box on the
        /// facing side.
        /// </summary>
        private AxisAlignedRectangle mSwordCollision;
        #endregion

        #region Bool Declarations
        /// <summary>
        /// The hero starts moving and facing right. Because isMovingR is true at start, the first
        /// frame without the Right key calls StopMovR and sets the idle right chain.
        /// </summary>
        private bool isMovingR = true;
        private bool isMovingL;
        /// <summary>
        /// isFacingR and isFacingL are always assigned as a pair, one true and one false, so
        /// exactly one facing branch runs wherever they are tested.
        /// </summary>
        private bool isFacingR = true;
        private bool isFacingL;
        /// <summary>
        /// The first jump sets isJumping1 and the second sets isJumping2. Jump2 requires
        /// isJumping1, so at most two jumps happen before a platform landing clears both.
        /// </summary>
        private bool isJumping1;
        private bool isJumping2;
        /// <summary>
        /// True from a Space press until StopMovement runs. While it is set, another Space press
        /// does nothing and the boss's touch deals no damage.
        /// </summary>
        private bool isAttacking;
        /// <summary>
        /// loadedMovingR and loadedMovingL record that the run chain is already set, so holding an
        /// arrow key sets the chain and walk sound only on the first frame.
        /// </summary>
        private bool loadedMovingR;
        private bool loadedMovingL;
        /// <summary>
        /// Once set, MainActivity skips all input and combat and only waits in DeathR or DeathL for
        /// the death chain to finish.
        /// </summary>
        private bool isDying;
        /// <summary>
        /// Records which attack chain the boss shows. These flags also choose the direction of the
        /// boss's hit and death chains and of the hero's knockback on a sword hit.
        /// </summary>
        private bool loadedBossFacingR;
        private bool loadedBossFacingL;
        /// <summary>
        /// Set when the boss touches the hero; StopMovement clears it once the hit chain cycles.
        /// </summary>
        private bool isHit;
        /// <summary>
        /// Set when a sword hit finds the boss health bar already at death. From then on
        /// MainActivity waits for the boss's death chain to cycle before fading out.
        /// </summary>
        private bool isBossKilled;
        #endregion

        #region Other Variable Declarations
        /// <summary>
        /// Index of the platform box the boss stands on. It starts at 0 to match the boss's first
        /// placement in InitFireBossScreen.
        /// </summary>
        private int position;
        #endregion

        #region Sound Declarations
        /// <summary>
        /// sound (music) and flames are restarted by MainActivity whenever they stop. grantSounds
        /// is replaced for each hero action and bossSounds for each boss hit.
        /// </summary>
        private Sound sound;
        private Sound grantSounds;
        private Sound flames;
        private Sound bossSounds;
        #endregion


        #region Initialize Fire Boss Screen
        public FireBossScreen()
            : base("Content\\Screens\\FireBossRoomScene.scnx", "FireBossScreen")
        {
            // The base constructor receives the scene file and a screen name; all remaining setup
            // happens here.
            InitFireBossScreen();
        }


        public void InitFireBossScreen()
        {
            #region Shape Collection Declarations
            // At least one rectangle is needed: the boss is placed on index 0 and
            // FindNextFireBossXandY takes the count as a modulo.
            shapeCollection = FlatRedBallServices.Load<ShapeCollection>("Content\\Screens\\FireBossRoomBoxes.shcx");
            shapeCollection.AddToManagers();

            levelBounds = FlatRedBallServices.Load<ShapeCollection>("Content\\Screens\\BossRoomBounds.shcx");
            levelBounds.AddToManagers();
            #endregion

            #region Boss Declarations
            boss = SpriteManager.AddSprite(GameSettings.aclFireBoss);
            mBossCollision = ShapeManager.AddAxisAlignedRectangle();
            boss.SetCollision(mBossCollision);
            boss.Animate = true;

            boss.ScaleX = 2.5f;
            boss.ScaleY = 2.5f;
            // The boss starts on rectangle 0, matching position's initial value, and sits ScaleY
            // (2.5) units above that rectangle's center.
            boss.X = shapeCollection.AxisAlignedRectangles[0].X;
            boss.Y = shapeCollection.AxisAlignedRectangles[0].Y + boss.ScaleY;

            // Scale values are half-sizes, so the boss box is 4 by 5 units against the sprite's 5
            // by 5.
            mBossCollision.ScaleX = 2f;
            mBossCollision.ScaleY = 2.5f; 
            #endregion
            
            #region Grant Declarations
            grant = SpriteManager.AddSprite(GameSettings.acl);
            mGrantCollision = ShapeManager.AddAxisAlignedRectangle();
            grant.SetCollision(mGrantCollision);
            grant.Animate = true;
            // RelativeXEdgeAt(0) and RelativeYEdgeAt(0) give the camera's half-width and
            // half-height at Z 0, so the hero starts 5 units in from the bottom-left corner of the
            // view.
            grant.X = SpriteManager.Camera.X - SpriteManager.Camera.RelativeXEdgeAt(0) + 5;
            grant.Y = SpriteManager.Camera.Y - SpriteManager.Camera.RelativeYEdgeAt(0) + 5;
            grant.ScaleX = 2.5f;
            grant.ScaleY = 2.5f;
            // The gravity assignment in MainActivity replaces this value on the first frame.
            grant.YVelocity = -9.8f;

            // The hero's box is much thinner than the 5 by 5 sprite; UpdateSwordBox derives the
            // sword box's size and place from these values.
            mGrantCollision.ScaleX = 0.5f;
            mGrantCollision.ScaleY = 1.5f;


            mSwordCollision = ShapeManager.AddAxisAlignedRectangle();
            mSwordCollision.Color = Color.Red;
            #endregion

            fadeToBlack = SpriteManager.AddSprite("Content\\HealthBar3.png");
            // Scaled to 40 by 30 units, transparent and hidden until FadeToBlack runs.
            fadeToBlack.Alpha = 0.0f;
            fadeToBlack.ScaleX = 20;
            fadeToBlack.ScaleY = 15;
            fadeToBlack.Visible = false;

            // MainActivity relies on UIScreen's static health bars and camera update, so both
            // popups are loaded here.
            LoadPopup("InnerDemons.Screens.FireBossRoomRailsScreen", true);
            LoadPopup("InnerDemons.Screens.UIScreen", true);

            // Hides every collision shape; passing true would draw them all.
            SetVisibility(false);

            sound = AudioManager.GetSound("PyroLevelMusic");
            sound.Play();

            grantSounds = AudioManager.GetSound("Breathing");
            grantSounds.Play();

            flames = AudioManager.GetSound("FireCrackling");
            flames.Play();

        }
        #endregion

        #region Activity Functions

        public override void Activity(bool firstTimeCalled)
        {         
            MainActivity();
            base.Activity(true);
        }

        public void MainActivity()
        {
            UIScreen.UpdateCamera(SpriteManager.Camera);

            // This runs before this frame's movement, so the sword box uses the hero box's
            // position from the previous frame.
            UpdateSwordBox();

            fadeToBlack.X = SpriteManager.Camera.X;
            fadeToBlack.Y = SpriteManager.Camera.Y;

            #region Sound Loop Declarations
            // The IsActivityFinished check keeps these loops from restarting the sounds that
            // IsActivityOver stops.
            if (flames.IsPlaying != true && !IsActivityFinished)
            {
                flames.Play();
            }

            if (sound.IsPlaying != true && !IsActivityFinished)
            {
                sound.Play();
            }
            #endregion

            
            // KeyDown is true on every frame the key is held, so holding D9 applies the +20
            // repeatedly, not once per press.
            if (InputManager.Keyboard.KeyDown(Keys.D9))
            {
                UIScreen.BossHealthBar.AdjustHealth(-BossHitRate);
            }

            if (!isDying)
            {
                #region Moving Right or Left Controls
                if (InputManager.Keyboard.KeyDown(Keys.Right))
                {
                    // The chain, flags and walk sound are set only on the frame the run starts;
                    // loadedMovingR stays true until StopMovR clears it.
                    if (loadedMovingR != true)
                    {
                        grant.SetAnimationChain(GameSettings.grantRunR);
                        loadedMovingR = true;
                        loadedMovingL = false;
                        isMovingR = true;
                        isMovingL = false;
                        isFacingR = true;
                        isFacingL = false;


                        // Stop walking and slashing sounds
                        grantSounds.Stop();
                        grantSounds = AudioManager.GetSound("GrantWalk");
                        grantSounds.Play();
                    }

                    // Speed is per second and scaled by frame time: at 60 frames per second the
                    // hero moves 15 / 60 = 0.25 units per frame.
                    grant.X += mUnitsPerSecond * TimeManager.SecondDifference;
                }

                if (InputManager.Keyboard.KeyDown(Keys.Left))
                {
                    if (loadedMovingL != true)
                    {
                        grant.SetAnimationChain(GameSettings.grantRunL);
                        loadedMovingR = false;
                        loadedMovingL = true;
                        isMovingR = false;
                        isMovingL = true;
                        isFacingR = false;
                        isFacingL = true;


                        // Stop walking and slashing sounds
                        grantSounds.Stop();
                        grantSounds = AudioManager.GetSound("GrantWalk");
                        grantSounds.Play();
                    }

                    grant.X -= mUnitsPerSecond * TimeManager.SecondDifference;
                }
                #endregion

                #region Destroy Movement Animations Controls
                // Releasing the key ends the run: StopMovR sets the idle chain and clears the run
                // flags, so the next press reloads the run chain.
                if (InputManager.Keyboard.KeyDown(Keys.Right) != true && isMovingR == true)
                {
                    StopMovR();
                }

                if (InputManager.Keyboard.KeyDown(Keys.Left) != true && isMovingL == true)
                {
                    StopMovL();

                }
                #endregion

                #region CheckAnimationRestartingForJumpProcedure
                // When a jump chain completes a cycle the hero returns to the idle chain. The jump
                // flags stay set until a platform is touched.
                if (isJumping1 == true && grant.JustCycled == true)
                {
                    // Restarts the standing idle animations
                    StopMovement();
                }

                if (isJumping2 == true && grant.JustCycled == true)
                {
                    // Restarts the standing idle animations
                    StopMovement();
                }
                #endregion

                #region Jump Controls
                // KeyPushed fires once per press, so holding Up does not repeat the jump.
                if (InputManager.Keyboard.KeyPushed(Keys.Up))
                {
                    Jump();
                }

                if (InputManager.Keyboard.KeyPushed(Keys.V))
                {
                    Jump2();
                }
                #endregion

                #region Attack Controls
                if (InputManager.Keyboard.KeyPushed(Keys.Space))
                {
                    if (isAttacking != true)
                    {
                        isAttacking = true;

                        grantSounds.Stop();
                        grantSounds = AudioManager.GetSound("SwordUnsheathe");
                        grantSounds.Play();

                        if (isFacingR == true)
                        {
                            grant.SetAnimationChain(GameSettings.grantAtkR);
                        }
                        if (isFacingL == true)
                        {
                            grant.SetAnimationChain(GameSettings.grantAtkL);
                        }
                    }
                }
                #endregion

                #region Check Attack For Hit
                // The hit is judged once, on the frame the attack chain completes a cycle, not
                // while it plays. A miss still ends the attack.
                if (isAttacking == true && grant.JustCycled == true)
                {
                    if (mSwordCollision.CollideAgainst(mBossCollision))
                    {
                        // The death check comes before any health change. When the bar already
                        // reports death, this hit plays the death chain without adjusting health.
                        if (UIScreen.CheckBossHealthForDeath() == true)
                        {
                            isBossKilled = true;
                            // Clearing the boss's instructions cancels any pending platform move,
                            // so the death chain plays in place.
                            boss.Instructions.Clear();

                            if (loadedBossFacingR == true)
                            {
                                boss.SetAnimationChain(GameSettings.fireBossDeathR);
                            }
                            if (loadedBossFacingL == true)
                            {
                                boss.SetAnimationChain(GameSettings.fireBossDeathL);
                            }
                        }
                        else
                        {
                            if (loadedBossFacingR == true)
                            {
                                boss.SetAnimationChain(GameSettings.fireBossHitR);
                                // When the boss faces right the hero is to its right, so this
                                // pushes the hero 1.44 units away from the boss. The facing-left
                                // branch below is the mirror case.
                                grant.X += HitDisplacement * HitUPS;
                            }
                            if (loadedBossFacingL == true)
                            {
                                boss.SetAnimationChain(GameSettings.fireBossHitL);
                                grant.X -= HitDisplacement * HitUPS;
                            }

                            UIScreen.BossHealthBar.AdjustHealth(-BossHitRate);

                            bossSounds = AudioManager.GetSound("SteamRelease");
                            bossSounds.Play();

                            // Schedules the move for the current time, so the boss changes
                            // platform right after being hit, in addition to any move already
                            // queued.
                            MoveFireBoss(0);
                        }
                    }

                    // Hit or miss, the attack ends here; StopMovement clears isAttacking and
                    // restores the idle chain.
                    StopMovement();
                    grantSounds.Stop();
                }
                #endregion

                #region Collision
                // Any platform overlap lands the hero: a jumping hero gets the idle chain, both
                // jump flags clear and vertical velocity is zeroed. CollideAgainstMove, with mass
                // 0 for the hero's box and 1 for the rectangle, then separates the boxes.
                foreach (AxisAlignedRectangle rect in shapeCollection.AxisAlignedRectangles)
                {
                    if (mGrantCollision.CollideAgainst(rect))
                    {
                        if (isJumping1 == true || isJumping2 == true)
                        {
                            if (isFacingR == true)
                            {
                                grant.SetAnimationChain(GameSettings.grantNullR);
                            }
                            if (isFacingL == true)
                            {
                                grant.SetAnimationChain(GameSettings.grantNullL);
                            }
                        }

                        isJumping1 = false;
                        isJumping2 = false;

                        grant.YVelocity = 0;
                    }
                    mGrantCollision.CollideAgainstMove(rect, 0, 1);
                }

                // Room bounds only separate the boxes; they do not end a jump.
                foreach (AxisAlignedRectangle bounds in levelBounds.AxisAlignedRectangles)
                {
                    if (mGrantCollision.CollideAgainst(bounds))
                    {
                        mGrantCollision.CollideAgainstMove(bounds, 0, 1);
                    }
                }
                #endregion

                #region Gravity
                // Assigned rather than added, this replaces the zero set on landing every frame.
                // The next frame's platform collision separates the hero again.
                grant.YVelocity = -mFallSpeed * TimeManager.SecondDifference;
                #endregion

                #region Check Health
                // This branch runs once, because isDying set here sends the following frames to
                // the death branch. The hero's box is reshaped to a wide, flat 3 by 0.5 units.
                if (UIScreen.CheckHealthForDeath() == true)
                {
                    mGrantCollision.ScaleX = 1.5f;
                    mGrantCollision.ScaleY = 0.25f;

                    if (isFacingL == true)
                    {
                        grant.SetAnimationChain(GameSettings.grantDeathL);
                    }
                    if (isFacingR == true)
                    {
                        grant.SetAnimationChain(GameSettings.grantDeathR);
                    }

                    grant.YVelocity = 0;

                    isDying = true;

                    grantSounds.Stop();
                    grantSounds = AudioManager.GetSound("Static");
                    grantSounds.Play();
                }
                #endregion

                // The boss turns to face the hero, and the loaded flags make each attack chain
                // load only when the side changes. When both X values are equal, neither block
                // runs and the facing stays.
                if (boss.X > grant.X && loadedBossFacingL != true)
                {
                    boss.SetAnimationChain(GameSettings.fireBossAtkL);
                    loadedBossFacingL = true;
                    loadedBossFacingR = false;
                }

                if (boss.X < grant.X && loadedBossFacingR != true)
                {
                    boss.SetAnimationChain(GameSettings.fireBossAtkR);
                    loadedBossFacingL = false;
                    loadedBossFacingR = true;
                }

                // Contact damage is applied on each frame the boxes overlap; attacking makes the
                // hero immune.
                if (mGrantCollision.CollideAgainst(mBossCollision) && isAttacking != true)
                {
                    isHit = true;

                    grantSounds.Stop();
                    grantSounds = AudioManager.GetSound("Punching");
                    grantSounds.Play();

                    mGrantCollision.CollideAgainstMove(mBossCollision, 0, 1);

                    // The hit chain and knockback depend on the movement flags, pushing the hero
                    // 1.44 units against its direction of travel. A hero with neither flag set
                    // takes only the damage.
                    if (isMovingR == true)
                    {
                        grant.SetAnimationChain(GameSettings.grantHitR);
                        grant.X -= HitDisplacement * HitUPS;
                    }
                    if (isMovingL == true)
                    {
                        grant.SetAnimationChain(GameSettings.grantHitL);
                        grant.X += HitDisplacement * HitUPS;
                    }

                    UIScreen.HeroHealthBar.AdjustHealth(HitRate);
                }

                if (isHit == true && grant.JustCycled == true)
                {
                    StopMovement();
                }

                // A non-empty instruction list stops this from queuing another move every frame
                // while one is still waiting.
                if (boss.Instructions.Count == 0)
                {
                    MoveFireBoss(mUnitsPerSecond);
                }
            }
            else
            {
                // While dying, only the death handler for the current facing runs; input and
                // collisions are ignored.
                if (isFacingR == true)
                {
                    DeathR();
                }
                if (isFacingL == true)
                {
                    DeathL();
                }
            }

            // This check sits outside the isDying branch, so it runs even while the hero is dying.
            // Once the boss death chain cycles, the boss is hidden, GameSettings marks the level
            // beaten and the fade to IDAbyss starts.
            if (isBossKilled == true && boss.JustCycled == true)
            {
                boss.Visible = false;
                boss.Instructions.Clear();
                GameSettings.beatenFireLevel = true;

                FadeToBlack("InnerDemons.Screens.IDAbyss");
            }
        }
        #endregion

        #region Destroy()

        public override void Destroy()
        {

            // Removes every shape and sprite that InitFireBossScreen added before the base Destroy
            // runs. The sounds are stopped in IsActivityOver, not here.
            shapeCollection.RemoveFromManagers();
            levelBounds.RemoveFromManagers();

            ShapeManager.Remove(mGrantCollision);
            SpriteManager.RemoveSprite(grant);

            ShapeManager.Remove(mBossCollision);
            SpriteManager.RemoveSprite(boss);

            SpriteManager.RemoveSprite(fadeToBlack);

            ShapeManager.Remove(mSwordCollision);

            base.Destroy();
        }
        #endregion

        #region Function Calls
        //Called by a MethodInstruction
        private void IsActivityOver(string next)
        {
            // Setting IsActivityFinished also stops MainActivity's loops from restarting the music
            // and flames stopped below.
            IsActivityFinished = true;
            NextScreen = next;

            sound.Stop();
            grantSounds.Stop();
            flames.Stop();
        }

        /// <summary>
        /// Applies one visibility to all platform and bound rectangles and to the boss, hero and
        /// sword boxes.
        /// </summary>
        private void SetVisibility(bool vis)
        {
            foreach (AxisAlignedRectangle rect in shapeCollection.AxisAlignedRectangles)
            {
                rect.Visible = vis;
            }

            foreach (AxisAlignedRectangle bounds in levelBounds.AxisAlignedRectangles)
            {
                bounds.Visible = vis;
            }

            mBossCollision.Visible = vis;
            mGrantCollision.Visible = vis;
            mSwordCollision.Visible = vis;
        }
        private void DeathR()
        {
            // Waits for the death chain to cycle, then freezes the hero on a fixed texture.
            // LifeCount - 1 == -1 holds only when LifeCount is 0, which leads to game over;
            // otherwise, e.g. with 2 lives, LifeCount becomes 1 and this screen is loaded again.
            if (isDying == true && grant.JustCycled == true)
            {
                grant.Animate = false;
                grant.Texture = FlatRedBallServices.Load<Texture2D>
                    ("Content\\Animation\\Grant_Death_R\\Grant_death_R0012.png");

                if (GameSettings.LifeCount - 1 == -1)
                {
                    //GO TO GAME OVER SCREEN
                    FadeToBlack("InnerDemons.Screens.IDGameOver");
                }
                else
                {
                    GameSettings.LifeCount--;
                    FadeToBlack("InnerDemons.Screens.FireBossScreen");
                }
            }
        }
        private void DeathL()
        {
            // Mirror of DeathR for a hero facing left, using the left-facing texture.
            if (isDying == true && grant.JustCycled == true)
            {
                grant.Animate = false;
                grant.Texture = FlatRedBallServices.Load<Texture2D>
                    ("Content\\Animation\\Grant_Death_L\\Grant_death_L0012.png");
                if (GameSettings.LifeCount - 1 == -1)
                {
                    //GO TO GAME OVER SCREEN
                    FadeToBlack("InnerDemons.Screens.IDGameOver");
                }
                else
                {
                    GameSettings.LifeCount--;
                    FadeToBlack("InnerDemons.Screens.FireBossScreen");
                }
            }
        }
        private void FadeToBlack(string nextLocation)
        {
            // The alpha rises at 0.5 per second from now, so the overlay is opaque after 2
            // seconds. IsActivityOver is invoked by name 2.5 seconds from now with nextLocation,
            // so its name string must match that method.
            fadeToBlack.Visible = true;
            fadeToBlack.Instructions.Add(new Instruction<Sprite, float>(fadeToBlack, 
                "AlphaRate", 0.5f, TimeManager.CurrentTime + 0));
            fadeToBlack.Instructions.Add(new MethodInstruction<FireBossScreen>
                (this, "IsActivityOver", new object[] { nextLocation }, 
                TimeManager.CurrentTime + 2.5));
        }

        #region Jumping Functions
        private void Jump()
        {
            // The lift is instant: on the press frame Y rises by mJumpHeight scaled by frame time,
            // and the gravity assignment handles the fall.
            if (isJumping1 != true)
            {
                isJumping1 = true;

                grantSounds.Stop();
                grantSounds = AudioManager.GetSound("Swooshing");
                grantSounds.Play();

                if (isFacingR == true)
                {
                    grant.SetAnimationChain(GameSettings.grantJumpR);
                }
                if (isFacingL == true)
                {
                    grant.SetAnimationChain(GameSettings.grantJumpL);
                }

                grant.Y += mJumpHeight * TimeManager.SecondDifference;
            }

            grant.YVelocity -= mFallSpeed * TimeManager.SecondDifference;
        }

        private void Jump2()
        {
            // Works only in mid-air after the first jump. YVelocity is zeroed before the second
            // lift, which uses the same amount as the first.
            if (isJumping1 == true && isJumping2 != true)
            {
                grant.YVelocity = 0;
                isJumping2 = true;

                grantSounds.Stop();
                grantSounds = AudioManager.GetSound("Swooshing");
                grantSounds.Play();

                if (isFacingR == true)
                {
                    grant.SetAnimationChain(GameSettings.grantJumpR);
                }
                if (isFacingL == true)
                {
                    grant.SetAnimationChain(GameSettings.grantJumpL);
                }

                grant.Y += mJumpHeight * TimeManager.SecondDifference;
            }

            grant.YVelocity -= mFallSpeed * TimeManager.SecondDifference;
        }
        #endregion

        #region Stop Moving Functions
        /// <summary>
        /// Returns the hero to idle on the facing side through StopMovR or StopMovL, which also
        /// clear isAttacking and isHit, and swaps the current hero sound for breathing.
        /// </summary>
        private void StopMovement()
        {
            if (isFacingR == true)
            {
                StopMovR();
            }
            else if (isFacingL == true)
            {
                StopMovL();
            }

            grantSounds.Stop();
            grantSounds = AudioManager.GetSound("Breathing");
            grantSounds.Play();
        }

        private void StopMovR()
        {
            // Clears only the right-side run flags; isMovingL and loadedMovingL keep their values.
            grant.SetAnimationChain(GameSettings.grantNullR);
            isMovingR = false;
            loadedMovingR = false;
            isAttacking = false;
            isHit = false;
            isFacingL = false;
            isFacingR = true;
        }

        private void StopMovL()
        {
            grant.SetAnimationChain(GameSettings.grantNullL);
            isMovingL = false;
            loadedMovingL = false;
            isAttacking = false;
            isHit = false;
            isFacingL = true;
            isFacingR = false;
        }
        #endregion

        private void UpdateSwordBox()
        {
            // With the starting hero box (ScaleX 0.5, ScaleY 1.5), the sword box has half-sizes
            // 0.75 by 1.5. Its center is 2.5 × 0.5 + 0.05 = 1.3 units to the facing side, so it
            // spans 0.55 to 2.05 units out and leaves a 0.05 gap at the hero box's edge.
            mSwordCollision.ScaleX = mGrantCollision.ScaleX + 0.25f;
            mSwordCollision.ScaleY = mGrantCollision.ScaleY;
            mSwordCollision.Y = mGrantCollision.Y;

            if (isFacingR == true)
            {
                mSwordCollision.X = mGrantCollision.X + ((2.5f * mGrantCollision.ScaleX) + 0.05f);
            }

            if (isFacingL == true)
            {
                mSwordCollision.X = mGrantCollision.X - ((2.5f * mGrantCollision.ScaleX) + 0.05f);
            }
        }

        private void MoveFireBoss(float timeDelay)
        {
            // Queues FindNextFireBossXandY, called by name, to run timeDelay seconds from now on
            // the boss's instruction list. MainActivity checks that list to know whether a move is
            // pending.
            boss.Instructions.Add(new MethodInstruction<FireBossScreen>(
            this, "FindNextFireBossXandY", new object[] { },
            TimeManager.CurrentTime + timeDelay));
        }

        private void FindNextFireBossXandY()
        {
            // Advances cyclically through the platforms: with 3 rectangles, position goes 0, 1, 2,
            // 0. The boss is then placed ScaleY (2.5) above the new rectangle's center, the same
            // offset used at start.
            position = (position + 1) % shapeCollection.AxisAlignedRectangles.Count;

            boss.X = shapeCollection.AxisAlignedRectangles[position].X;
            boss.Y = shapeCollection.AxisAlignedRectangles[position].Y + boss.ScaleY;
        }
        #endregion
    }
}
