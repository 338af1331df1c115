/*
 * Runs the fire level. The constructor's InitID builds every animation chain, loads the level's
 * shape files, places the player, hazards, pickups and elevators, opens the UI popups and starts
 * the sounds; Activity then runs once per frame. Activity turns keyboard input into a set of
 * boolean flags (moving, facing, jumping, attacking, hit, dying), and those flags pick the
 * player's animation chain and the branch taken on later frames. After input, Activity tests the
 * player against terrain, enemies, hazards, elevators and pickups, while timed FlatRedBall
 * instructions drive the chomper and flame boxes, the elevator doors and the fade to black. Each
 * exit from the screen ends in IsActivityOver, and Destroy removes the shapes and sprites InitID
 * added and resets the camera.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FlatRedBall;
using FlatRedBall.Input;
using FlatRedBall.Instructions;
using FlatRedBall.AI.Pathfinding;
using FlatRedBall.Graphics.Animation;
using FlatRedBall.Graphics.Model;
using FlatRedBall.Graphics.Particle;
using FlatRedBall.Math;
using FlatRedBall.Math.Geometry;
using FlatRedBall.Graphics.PostProcessing;
using FlatRedBall.Math.Splines;
using Microsoft.Xna.Framework.Audio;
using Audio = FlatRedBall.Audio;

namespace InnerDemons.Screens
{

	/// <summary>
	/// Screen used to display gameplay.
	/// </summary>
	internal class LevelScreen : Screen
	{
		/// <summary>
		/// Terrain loaded from FireLevel.shcx. Activity pushes the player out of each rectangle and
		/// polygon in it, and any contact counts as landing.
		/// </summary>
		private ShapeCollection shapeCollection;
		/// <summary>
		/// Floor-fire kill boxes. InitID puts one floorFire sprite one unit above each box, and
		/// touching a box starts the death sequence.
		/// </summary>
		private ShapeCollection deathboxes;
		/// <summary>
		/// Trigger boxes read by index in Activity. Index 0 opens the blue elevator, index 1 opens
		/// the red one and index 2 goes straight to the boss screen, so the file must hold at least
		/// three rectangles in that order.
		/// </summary>
		private ShapeCollection elevatorboxes;
		/// <summary>
		/// Only used as placement input for FireEnemies. It is never added to the managers, which
		/// is why Destroy does not remove it.
		/// </summary>
		private ShapeCollection enemyboxes;
		/// <summary>
		/// Kill boxes for the vats. InitID sets each box as the collision of its vat sprite, so the
		/// box follows that sprite.
		/// </summary>
		private ShapeCollection fireVatBoxes;
		/// <summary>
		/// Boxes placed over the chomper sprites, raised 3.25 units by InitID and then moved up and
		/// down by UpdateChomperMovement while the sprites stay put.
		/// </summary>
		private ShapeCollection chomperBoxes;
		/// <summary>
		/// Boxes for the fire jets, raised 2 units by InitID and moved by UpdateFlameMovement in
		/// the same way as the chomper boxes.
		/// </summary>
		private ShapeCollection flameBoxes;
		/// <summary>
		/// Seven or more placement rectangles whose index order decides where each health bag and
		/// each life pickup goes.
		/// </summary>
		private ShapeCollection itemBoxes;
		/// <summary>
		/// The player sprite. mCollision is set as its collision, so when a collision call pushes
		/// mCollision out of a shape, this sprite moves with it. The camera is attached to it as
		/// well.
		/// </summary>
		private Sprite sprite;
		private Sprite blueElvtr;
		private Sprite redElvtr;
		/// <summary>
		/// One sprite per rectangle of fireVatBoxes, in the same order as the rectangles. The
		/// arrays on the next three lines do the same for chomperBoxes, flameBoxes and deathboxes.
		/// </summary>
		private Sprite[] fireVats;
		private Sprite[] chompers;
		private Sprite[] fireJets;
		private Sprite[] floorFire;
		/// <summary>
		/// Door chain handed to the blue elevator sprite on E; it opens, holds and closes within
		/// one cycle.
		/// </summary>
		private AnimationChain blueElvtrDoors;
		private AnimationChain redElvtrDoors;
		private AnimationChain fireEnemyStaticR;
		private AnimationChain fireEnemyStaticL;
		private AnimationChain fireEnemyDeathR;
		private AnimationChain fireEnemyDeathL;
		private AnimationChain gearBounceR;
		private AnimationChain gearBounceL;
		private AnimationChain gearDeathR;
		private AnimationChain gearDeathL;
		private AnimationChain smallVat;
		private AnimationChain largeVat;
		private AnimationChain smallChomper;
		private AnimationChain largeChomper;
		private AnimationChain flameShooter;
		private AnimationChain floorFlames;
		/// <summary>
		/// Enemy manager. Activity assumes EnemyCollisions[i] is the collision box of EnemyList[i]
		/// and looks up one from the other by index.
		/// </summary>
		private FireEnemies fireEnemies;
		/// <summary>
		/// Full-screen overlay kept at the camera's position every frame. It stays invisible and
		/// transparent until FadeToBlack fades it in.
		/// </summary>
		private Sprite fadeToBlack;
		/// <summary>
		/// The player's body box, 0.5 by 1.5 while alive. Every death path reshapes it to 1.5 by
		/// 0.25 so that the lying body rests on the floor.
		/// </summary>
		private AxisAlignedRectangle mCollision;
		/// <summary>
		/// Not attached to the player. UpdateSwordBox moves it beside mCollision at the start of
		/// every frame, on the side the player faces.
		/// </summary>
		private AxisAlignedRectangle mSwordCollision;
		/// <summary>
		/// loadedMovingR and loadedMovingL record that the run chain is already set, so it is
		/// loaded on the first frame a key is held and not restarted on every frame after.
		/// isMovingR starts true.
		/// </summary>
		private bool isMovingR = true, isAttacking, loadedMovingR, loadedMovingL, isMovingL;
		/// <summary>
		/// Every assignment in this class sets these two flags to opposite values, so exactly one
		/// of them is true at any time.
		/// </summary>
		private bool isFacingR = true, isFacingL = false;
		/// <summary>
		/// isJumping1 and isJumping2 are set by Jump and Jump2 and cleared only on contact with
		/// terrain. isDying switches Activity from input handling to the death branch.
		/// </summary>
		private bool isJumping1, isJumping2, isDying, isHit;
		private IVBag[] healthItems;
		private ChemicalCocktail[] lives;
		/// <summary>
		/// Level music. Activity restarts it whenever it ends, unless the screen has finished.
		/// </summary>
		private Audio.Sound sound;
		/// <summary>
		/// One slot for the player's sound effects. Each new effect stops the one before and
		/// replaces it with a fresh sound fetched by name.
		/// </summary>
		private Audio.Sound grantSounds;
		/// <summary>
		/// Ambient crackling, restarted like the music whenever it ends.
		/// </summary>
		private Audio.Sound flames;
		/// <summary>
		/// Used by both the WASD keys and the arrow keys. At 60 frames per second, 15 × 1/60 gives
		/// 0.25 units per frame.
		/// </summary>
		private const float mUnitsPerSecond = 15;
        /// <summary>
        /// Applied as a single upward step on the frame a jump starts. At 60 frames per second, 250
        /// × 1/60 is about 4.17 units.
        /// </summary>
        private const float mJumpHeight = 250;
        /// <summary>
        /// Activity sets YVelocity to -mFallSpeed × SecondDifference each frame. At 60 frames per
        /// second that gives about -13.3 units per second, and at 30 frames per second about -26.7.
        /// </summary>
        private const float mFallSpeed = 800;

		/// <summary>
		/// Health change applied on every frame in which the player's box overlaps an enemy box.
		/// </summary>
		private const float HitRate = -10.0f;
        /// <summary>
        /// The knock-back distance is HitDisplacement × HitUPS, so 1.2 × 1.2 = 1.44 units per hit
        /// frame.
        /// </summary>
        private const float HitDisplacement = 1.2f;
        private const float HitUPS = 1.2f;
        /// <summary>
        /// InitID compares each chomper box's ScaleY with this value by exact float equality. Only
        /// a box whose scale matches exactly gets the small chomper chain, and every other box gets
        /// the large one.
        /// </summary>
        private const float SmallChomperScaleY = 2.128576f;

		/// <summary>
		/// Passes the scene file and the screen name to the base Screen, then builds the level in
		/// InitID. Activity dereferences InitID's fields from its first frame, so InitID has to run
		/// here.
		/// </summary>
		public LevelScreen()
			: base("Content\\Screens\\FireLevel.scnx", "LevelScreen")
		{
			InitID();
		}

		/// <summary>
		/// The per-frame update. It refreshes the moving boxes and sounds, applies debug WASD
		/// movement, then either handles input and collisions while the player is alive or runs the
		/// death check while dying. Pickups are checked in both cases.
		/// </summary>
		public override void Activity(bool firstTimeCalled)
		{
			// Keeps the UI popup positioned relative to the camera, which follows the player
			// sprite.
			UIScreen.UpdateCamera(SpriteManager.Camera);
			// Runs before the attack check further down, so the sword box is already beside the
			// player's current position and facing when enemies are tested against it.
			UpdateSwordBox();
			// Each of these two calls starts a new motion cycle only for boxes whose previous
			// cycle of instructions has fully run out.
			UpdateChomperBoxes();
			UpdateFlameBoxes();
			// Without these two lines the overlay would stay where InitID placed it and would not
			// cover the view once the camera moves.
			fadeToBlack.X = SpriteManager.Camera.X;
			fadeToBlack.Y = SpriteManager.Camera.Y;
			// The IsActivityFinished test keeps sounds stopped by IsActivityOver from being
			// restarted during the frames before the screen changes.
			if (flames.IsPlaying == false && IsActivityFinished == false)
			{
				flames.Play();
			}
			if (sound.IsPlaying == false && IsActivityFinished == false)
			{
				sound.Play();
			}

			
			
#region Movement 
			// The WASD keys move the sprite directly, even while it is dying. They change no state
			// flags and no animation.
			if (InputManager.Keyboard.KeyDown(Keys.W))
			{
				sprite.Y += mUnitsPerSecond * TimeManager.SecondDifference;
			}
			if (InputManager.Keyboard.KeyDown(Keys.A))
			{
				sprite.X -= mUnitsPerSecond * TimeManager.SecondDifference;
			}
			if (InputManager.Keyboard.KeyDown(Keys.S))
			{
				sprite.Y -= mUnitsPerSecond * TimeManager.SecondDifference;
			}
			if (InputManager.Keyboard.KeyDown(Keys.D))
			{
				sprite.X += mUnitsPerSecond * TimeManager.SecondDifference;
			}
			// While isDying is true, all input, terrain, enemy and hazard handling is skipped, and
			// only the death check in the else branch runs.
			if (isDying == false)
			{
				if (InputManager.Keyboard.KeyDown(Keys.Right))
				{
				// This block runs only on the first frame of a hold. It sets the run chain and the
				// walking sound once, because setting them every frame would restart both.
				if (loadedMovingR == false)
				{
					sprite.SetAnimationChain(GameSettings.grantRunR);
					loadedMovingR = true;
					loadedMovingL = false;
					isMovingR = true;
					isMovingL = false;
					isFacingR = true;
					isFacingL = false;
					grantSounds.Stop();
					grantSounds = Audio.AudioManager.GetSound("GrantWalk");
					grantSounds.Play();
				}
					// The horizontal step is applied on every held frame, including the first.
					sprite.X += mUnitsPerSecond * TimeManager.SecondDifference;            
				}
				if (InputManager.Keyboard.KeyDown(Keys.Left))
				{
				if (loadedMovingL == false)
				{
					sprite.SetAnimationChain(GameSettings.grantRunL);
					loadedMovingR = false;
					loadedMovingL = true;
					isMovingR = false;
					isMovingL = true;
					isFacingR = false;
					isFacingL = true;
					grantSounds.Stop();
					grantSounds = Audio.AudioManager.GetSound("GrantWalk");
					grantSounds.Play();
				}
					sprite.X -= mUnitsPerSecond * TimeManager.SecondDifference;
				}
				// On release, StopMovR restores the idle chain. It also clears isAttacking and
				// isHit, so releasing Right in the middle of an attack or a hit ends that state as
				// well.
				if (InputManager.Keyboard.KeyDown(Keys.Right) == false && isMovingR == true)
				{
					StopMovR(); 
				}
				if (InputManager.Keyboard.KeyDown(Keys.Left) == false && isMovingL == true)
				{
					StopMovL();
				}
				// When the jump chain finishes a cycle, the sprite returns to its idle chain. The
				// jump flags stay set until the player touches terrain, so Jump cannot start again
				// in the air.
				if (isJumping1 == true && sprite.JustCycled)
				{
					StopMovement();
				}
				if (isJumping2 == true && sprite.JustCycled)
				{
					StopMovement();
				}
#endregion
#region Buttons
				// KeyPushed is true only on the frame the key goes down, so holding Up or V does
				// not repeat the jump.
				if (InputManager.Keyboard.KeyPushed(Keys.Up))
				{
					Jump();
				}
				if (InputManager.Keyboard.KeyPushed(Keys.V))
				{
					Jump2();
				}
				// The isAttacking guard stops a second press from restarting the attack chain
				// before it finishes.
				if (InputManager.Keyboard.KeyPushed(Keys.Space) && isAttacking == false)
				{
					isAttacking = true;
					grantSounds.Stop();
					grantSounds = Audio.AudioManager.GetSound("SwordUnsheathe");
					grantSounds.Play();
					if (isFacingR == true)
					{
						sprite.SetAnimationChain(GameSettings.grantAtkR);
					}
					if (isFacingL == true)
					{
						sprite.SetAnimationChain(GameSettings.grantAtkL);
					}
				}

				// Damage is dealt only on the frame the attack chain finishes a cycle, not when
				// Space is pressed. The test uses the sword box as it stands on that frame.
				if (isAttacking == true && sprite.JustCycled)
				{
					//Damage Enemy check
					int index;
					foreach (var item in fireEnemies.EnemyCollisions)
					{
						if (mSwordCollision.CollideAgainst(item))
						{
							// The enemy sprite is found at the same index as its collision box.
							index = fireEnemies.EnemyCollisions.IndexOf(item);
							// Chain 0 is swapped for chain 2 and any other chain for chain 3. In
							// the chain lists InitID hands to FireEnemies, this turns static-left
							// into death-left for fire enemies and bounce-right into death-right
							// for gear enemies.
							if (fireEnemies.EnemyList[index].CurrentChain == fireEnemies.EnemyList[index].AnimationChains[0])
							{
								fireEnemies.EnemyList[index].SetAnimationChain(fireEnemies.EnemyList[index].AnimationChains[2]);
							}
							else
							{
								fireEnemies.EnemyList[index].SetAnimationChain(fireEnemies.EnemyList[index].AnimationChains[3]);
							}
							fireEnemies.SetEnemyToKill(item);
						}
					}
					// UpdateEnemies removes the enemies that SetEnemyToKill has just hidden, so an
					// enemy marked to be killed here goes in the same frame.
					UpdateEnemies();
					// Ends the attack: StopMovement restores the idle chain through StopMovR or
					// StopMovL, clears isAttacking and stops the sword sound before the breathing
					// loop starts.
					StopMovement();
					grantSounds.Stop();
				}
#endregion
				// Any overlap with terrain counts as landing. If the player was jumping, the idle
				// chain for the current facing replaces the jump chain.
				foreach (AxisAlignedRectangle item in shapeCollection.AxisAlignedRectangles)
				{
					if (mCollision.CollideAgainst(item))
					{
						if (isJumping1 == true || isJumping2 == true)
						{
							if (isFacingR == true)
							{
								sprite.SetAnimationChain(GameSettings.grantNullR);
							}
							if (isFacingL == true)
							{
								sprite.SetAnimationChain(GameSettings.grantNullL);
							}
						}
						isJumping1 = false;
						isJumping2 = false;
						sprite.YVelocity = 0;
					}
					// This runs for every shape, touching or not. A mass of 0 for mCollision and 1
					// for the shape puts all of the separation on the player, so the sprite is
					// pushed out and the terrain does not move.
					mCollision.CollideAgainstMove(item, 0, 1);
				}
				// Polygons get the same landing and push-out handling as the rectangles above.
				foreach (Polygon item in shapeCollection.Polygons)
				{
					if (mCollision.CollideAgainst(item))
					{
						if(isJumping1 == true || isJumping2 == true)
						{
							if (isFacingR == true)
							{
								sprite.SetAnimationChain(GameSettings.grantNullR);
							}
							if (isFacingL == true)
							{
								sprite.SetAnimationChain(GameSettings.grantNullL);
							}
						}
						isJumping1 = false;
						isJumping2 = false;
						sprite.YVelocity = 0f;
					}
					mCollision.CollideAgainstMove(item, 0, 1);
				}

				// While the player stands in the box, its position becomes the checkpoint. InitID
				// places the sprite at the checkpoint, so a reload after a death starts here.
				if (mCollision.CollideAgainst(elevatorboxes.AxisAlignedRectangles[0]))
				{
					GameSettings.CheckPointX = elevatorboxes.AxisAlignedRectangles[0].X;
					GameSettings.CheckPointY = elevatorboxes.AxisAlignedRectangles[0].Y;
					if (InputManager.Keyboard.KeyPushed(Keys.E))
					{
						// Starts the timed door sequence. The screen changes 3.5 seconds later,
						// when IsActivityOver runs.
						AnimateElevatorDoors(blueElvtr, blueElvtrDoors, "InnerDemons.Screens.IDElevator");
					}
					
				}
				if (mCollision.CollideAgainst(elevatorboxes.AxisAlignedRectangles[1]))
				{
					GameSettings.CheckPointX = elevatorboxes.AxisAlignedRectangles[1].X;
					GameSettings.CheckPointY = elevatorboxes.AxisAlignedRectangles[1].Y;
					if (InputManager.Keyboard.KeyPushed(Keys.E))
					{
						AnimateElevatorDoors(redElvtr, redElvtrDoors, "InnerDemons.Screens.IDAbyss");
					}

				}
				// Unlike the other two boxes, this one needs E on the same frame as the overlap.
				// It resets the checkpoint to the level start and leaves at once, with no door
				// animation.
				if (mCollision.CollideAgainst(elevatorboxes.AxisAlignedRectangles[2]) && InputManager.Keyboard.KeyPushed(Keys.E))
				{
					GameSettings.CheckPointX = GameSettings.FireLevelStartX;
					GameSettings.CheckPointY = GameSettings.FireLevelStartY;
					IsActivityOver("InnerDemons.Screens.FireBossScreen");
				}
				// Moves enemies before the contact test below, so the player is tested against
				// this frame's enemy positions.
				UpdateEnemyMovement();
				foreach (AxisAlignedRectangle item in fireEnemies.EnemyCollisions)
				{
					// Holds the index of the current box in EnemyCollisions.
					int enemyIndex = fireEnemies.EnemyCollisions.IndexOf(item);
					if (mCollision.CollideAgainst(item))
					{
						isHit = true;
						grantSounds.Stop();
						grantSounds = Audio.AudioManager.GetSound("Punching");
						grantSounds.Play();
						// Pushes the player out of the enemy so the overlap, and the health loss
						// that goes with it, ends after the frame.
						mCollision.CollideAgainstMove(item,0, 1);
						// Knock-back and the hit chain depend on the moving flags, not the facing
						// flags. A player standing still has neither moving flag set, so only the
						// push-out and the health loss apply.
						if (isMovingR == true)
						{
							sprite.SetAnimationChain(GameSettings.grantHitR);
							sprite.X -= HitDisplacement * HitUPS;
						}
						if (isMovingL == true)
						{
							sprite.SetAnimationChain(GameSettings.grantHitL);
							sprite.X += HitDisplacement * HitUPS;
						}
						//hit by enemy, adjust health
						UIScreen.HeroHealthBar.AdjustHealth(HitRate);
					}
				}
				// When the hit chain finishes a cycle, StopMovement clears isHit and restores the
				// idle chain.
				if (isHit == true && sprite.JustCycled)
				{
					StopMovement();
				}
				// This overwrites whatever YVelocity was set earlier in the frame, including the 0
				// from landing and the change made in Jump or Jump2.
				sprite.YVelocity = -mFallSpeed * TimeManager.SecondDifference;
				
				// Runs once: isDying is set here, so from the next frame the else branch runs
				// instead of this block.
				if (UIScreen.CheckHealthForDeath())
				{
					// The flat box matches the lying body, and the sword box follows its new size
					// through UpdateSwordBox.
					mCollision.ScaleX = 1.5f;
					mCollision.ScaleY = 0.25f;
					if (isFacingL == true)
					{
						sprite.SetAnimationChain(GameSettings.grantDeathL);
					}
					if (isFacingR == true)
					{
						sprite.SetAnimationChain(GameSettings.grantDeathR);
					}
					// Zero vertical speed, with the flat box, keeps the body still while the death
					// chain plays.
					sprite.YVelocity = 0;
					isDying = true;
					grantSounds.Stop();
					grantSounds = Audio.AudioManager.GetSound("Static");
					grantSounds.Play();
				}
				else
				{
#region DeathBoxes
					// Touching floor fire kills the player the same way as running out of health,
					// except that the sound is not changed. The push-out keeps the flattened body
					// resting on the fire box.
					foreach (AxisAlignedRectangle item in deathboxes.AxisAlignedRectangles)
					{
						if (mCollision.CollideAgainst(item))
						{
							mCollision.ScaleX = 1.5f;
							mCollision.ScaleY = 0.25f;
							mCollision.CollideAgainstMove(item, 0, 1);
							if (isFacingL == true)
							{
								sprite.SetAnimationChain(GameSettings.grantDeathL);
							}
							if (isFacingR == true)
							{
								sprite.SetAnimationChain(GameSettings.grantDeathR);
							}
							sprite.YVelocity = 0;
							isDying = true;
						}
					}
					// The vat boxes use the same death handling as the floor fire above.
					foreach (AxisAlignedRectangle item in fireVatBoxes.AxisAlignedRectangles)
					{
						if (mCollision.CollideAgainst(item))
						{
							mCollision.ScaleX = 1.5f;
							mCollision.ScaleY = 0.25f;
							mCollision.CollideAgainstMove(item, 0, 1);
							if (isFacingL == true)
							{
								sprite.SetAnimationChain(GameSettings.grantDeathL);
							}
							if (isFacingR == true)
							{
								sprite.SetAnimationChain(GameSettings.grantDeathR);
							}
							sprite.YVelocity = 0;
							isDying = true;
						}
					}
#endregion
				}
			}
			else
			{
				// Exactly one facing flag is true, so exactly one of these calls runs. Each waits
				// for the death chain to finish a cycle.
				if (isFacingR)
				{
					DeathR();
				}
				if (isFacingL)
				{
					DeathL();
				}
			}

			#region Other
			// Runs while dying as well. Visible is the used flag: a hidden bag still overlaps but
			// is skipped, so it can't be collected twice.
			for (int i = 0; i < healthItems.Length; i++)
			{
				if (mCollision.CollideAgainst(healthItems[i].IVBagCollision) && healthItems[i].Visible)
				{
					mCollision.CollideAgainstMove(healthItems[i].IVBagCollision,0, 1);
					// The restore is a percentage of maximum health, whatever the current health
					// is. A 25% bag with a maximum of 200 adds 50.
					float adjustedHealth = (healthItems[i].HealthRestorationPercentage / 100f) * UIScreen.HeroHealthBar.GetMaxHealth();
					UIScreen.HeroHealthBar.AdjustHealth(adjustedHealth);
					healthItems[i].Visible = false;
				}
			}
			// Same single-use rule as the health bags. Each cocktail adds one life through the UI
			// screen.
			for (int i = 0; i < lives.Length; i++)
			{
				if (mCollision.CollideAgainst(lives[i].CCCollision) && lives[i].Visible)
				{
					lives[i].Visible = false;
					mCollision.CollideAgainstMove(lives[i].CCCollision, 0, 1);
					UIScreen.AddLives(1);
				}
			}
			// Passes true to the base Screen rather than the firstTimeCalled value this method
			// received.
			base.Activity(true);
			#endregion
		}
		/// <summary>
		/// Ends the screen and names the next one. FadeToBlack and AnimateElevatorDoors refer to
		/// this method by its name string, so renaming it breaks them without a compile error. The
		/// sound checks in Activity read IsActivityFinished, so the three sounds stay stopped
		/// afterward.
		/// </summary>
		void IsActivityOver(string next) 
		{
			IsActivityFinished = true;
			NextScreen = next;
			sound.Stop();
			grantSounds.Stop();
			flames.Stop();
			
		}

		/// <summary>
		/// Builds the level once, from the constructor. The order matters: the chains and chain
		/// lists come first, then the shape files, the player and elevator sprites, the hazard and
		/// pickup placement, the popups (UIScreen is used right after loading it), debug shape
		/// hiding and finally the sounds.
		/// </summary>
		void InitID()
		{
			AnimationChainList redElvtrList = new AnimationChainList();
			AnimationChainList blueElvtrList = new AnimationChainList();
			AnimationChainList fireEnemyList = new AnimationChainList();
			AnimationChainList gearEnemyList = new AnimationChainList();
			AnimationChainList smallVatList = new AnimationChainList();
			AnimationChainList largeVatList = new AnimationChainList();
			AnimationChainList smallChomperList = new AnimationChainList();
			AnimationChainList largeChomperList = new AnimationChainList();
			AnimationChainList fireBlowerList = new AnimationChainList();
			AnimationChainList floorfireList = new AnimationChainList();
			// Each AnimationFrame takes a texture path, a frame time in seconds and the content
			// manager named "Global".
			blueElvtrDoors = new AnimationChain();
			redElvtrDoors = new AnimationChain();
			fireEnemyStaticR = new AnimationChain();
			fireEnemyStaticL = new AnimationChain();
			fireEnemyDeathR = new AnimationChain();
			fireEnemyDeathL = new AnimationChain();
			gearBounceR = new AnimationChain();
			gearBounceL = new AnimationChain();
			gearDeathR = new AnimationChain();
			gearDeathL = new AnimationChain();
			smallVat = new AnimationChain();
			largeVat = new AnimationChain();
			smallChomper = new AnimationChain();
			largeChomper = new AnimationChain();
			flameShooter = new AnimationChain();
			floorFlames = new AnimationChain();
			// Twelve opening frames, then five more copies of frame 12 to hold the doors open,
			// then twelve closing frames. That makes 29 × 0.09 = 2.61 seconds, which ends before
			// AnimateElevatorDoors stops the animation at 3.0 seconds.
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorOpen1.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorOpen2.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorOpen3.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorOpen4.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorOpen5.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorOpen6.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorOpen7.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorOpen8.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorOpen9.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorOpen10.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorOpen11.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorOpen12.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorOpen12.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorOpen12.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorOpen12.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorOpen12.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorOpen12.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorClose1.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorClose2.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorClose3.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorClose4.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorClose5.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorClose6.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorClose7.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorClose8.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorClose9.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorClose10.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorClose11.png", 0.09f, "Global"));
			blueElvtrDoors.Add(new AnimationFrame("Content\\Animation\\BlueElevatorOpen\\BlueElevatorClose12.png", 0.09f, "Global"));
			// Same layout as the blue doors: 29 frames lasting 2.61 seconds in total.
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorOpen1.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorOpen2.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorOpen3.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorOpen4.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorOpen5.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorOpen6.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorOpen7.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorOpen8.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorOpen9.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorOpen10.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorOpen11.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorOpen12.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorOpen12.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorOpen12.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorOpen12.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorOpen12.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorOpen12.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorClose1.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorClose2.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorClose3.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorClose4.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorClose5.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorClose6.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorClose7.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorClose8.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorClose9.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorClose10.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorClose11.png", 0.09f, "Global"));
			redElvtrDoors.Add(new AnimationFrame("Content\\Animation\\RedElevatorOpen\\RedElevatorClose12.png", 0.09f, "Global"));
			// Each of the four fire-enemy chains and the four gear chains has 12 frames at 0.05
			// seconds, so one cycle lasts 0.6 seconds.
			fireEnemyStaticR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_R\\fire-mob_static_R0001.png", 0.05f, "Global"));
			fireEnemyStaticR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_R\\fire-mob_static_R0002.png", 0.05f, "Global"));
			fireEnemyStaticR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_R\\fire-mob_static_R0003.png", 0.05f, "Global"));
			fireEnemyStaticR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_R\\fire-mob_static_R0004.png", 0.05f, "Global"));
			fireEnemyStaticR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_R\\fire-mob_static_R0005.png", 0.05f, "Global"));
			fireEnemyStaticR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_R\\fire-mob_static_R0006.png", 0.05f, "Global"));
			fireEnemyStaticR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_R\\fire-mob_static_R0007.png", 0.05f, "Global"));
			fireEnemyStaticR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_R\\fire-mob_static_R0008.png", 0.05f, "Global"));
			fireEnemyStaticR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_R\\fire-mob_static_R0009.png", 0.05f, "Global"));
			fireEnemyStaticR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_R\\fire-mob_static_R0010.png", 0.05f, "Global"));
			fireEnemyStaticR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_R\\fire-mob_static_R0011.png", 0.05f, "Global"));
			fireEnemyStaticR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_R\\fire-mob_static_R0012.png", 0.05f, "Global"));
			fireEnemyStaticL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_L\\fire-mob_static_L0001.png", 0.05f, "Global"));
			fireEnemyStaticL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_L\\fire-mob_static_L0002.png", 0.05f, "Global"));
			fireEnemyStaticL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_L\\fire-mob_static_L0003.png", 0.05f, "Global"));
			fireEnemyStaticL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_L\\fire-mob_static_L0004.png", 0.05f, "Global"));
			fireEnemyStaticL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_L\\fire-mob_static_L0005.png", 0.05f, "Global"));
			fireEnemyStaticL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_L\\fire-mob_static_L0006.png", 0.05f, "Global"));
			fireEnemyStaticL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_L\\fire-mob_static_L0007.png", 0.05f, "Global"));
			fireEnemyStaticL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_L\\fire-mob_static_L0008.png", 0.05f, "Global"));
			fireEnemyStaticL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_L\\fire-mob_static_L0009.png", 0.05f, "Global"));
			fireEnemyStaticL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_L\\fire-mob_static_L0010.png", 0.05f, "Global"));
			fireEnemyStaticL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_L\\fire-mob_static_L0011.png", 0.05f, "Global"));
			fireEnemyStaticL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Static_L\\fire-mob_static_L0012.png", 0.05f, "Global"));
			fireEnemyDeathR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_R\\fire-mob_death_R0001.png", 0.05f, "Global"));
			fireEnemyDeathR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_R\\fire-mob_death_R0002.png", 0.05f, "Global"));
			fireEnemyDeathR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_R\\fire-mob_death_R0003.png", 0.05f, "Global"));
			fireEnemyDeathR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_R\\fire-mob_death_R0004.png", 0.05f, "Global"));
			fireEnemyDeathR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_R\\fire-mob_death_R0005.png", 0.05f, "Global"));
			fireEnemyDeathR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_R\\fire-mob_death_R0006.png", 0.05f, "Global"));
			fireEnemyDeathR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_R\\fire-mob_death_R0007.png", 0.05f, "Global"));
			fireEnemyDeathR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_R\\fire-mob_death_R0008.png", 0.05f, "Global"));
			fireEnemyDeathR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_R\\fire-mob_death_R0009.png", 0.05f, "Global"));
			fireEnemyDeathR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_R\\fire-mob_death_R0010.png", 0.05f, "Global"));
			fireEnemyDeathR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_R\\fire-mob_death_R0011.png", 0.05f, "Global"));
			fireEnemyDeathR.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_R\\fire-mob_death_R0012.png", 0.05f, "Global"));
			fireEnemyDeathL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_L\\fire-mob_death_L0001.png", 0.05f, "Global"));
			fireEnemyDeathL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_L\\fire-mob_death_L0002.png", 0.05f, "Global"));
			fireEnemyDeathL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_L\\fire-mob_death_L0003.png", 0.05f, "Global"));
			fireEnemyDeathL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_L\\fire-mob_death_L0004.png", 0.05f, "Global"));
			fireEnemyDeathL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_L\\fire-mob_death_L0005.png", 0.05f, "Global"));
			fireEnemyDeathL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_L\\fire-mob_death_L0006.png", 0.05f, "Global"));
			fireEnemyDeathL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_L\\fire-mob_death_L0007.png", 0.05f, "Global"));
			fireEnemyDeathL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_L\\fire-mob_death_L0008.png", 0.05f, "Global"));
			fireEnemyDeathL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_L\\fire-mob_death_L0009.png", 0.05f, "Global"));
			fireEnemyDeathL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_L\\fire-mob_death_L0010.png", 0.05f, "Global"));
			fireEnemyDeathL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_L\\fire-mob_death_L0011.png", 0.05f, "Global"));
			fireEnemyDeathL.Add(new AnimationFrame("Content\\Animation\\Fire-Mob_Death_L\\fire-mob_death_L0012.png", 0.05f, "Global"));
			gearBounceR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_R\\gear-mob_bounce_R0001.png", 0.05f, "Global"));
			gearBounceR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_R\\gear-mob_bounce_R0002.png", 0.05f, "Global"));
			gearBounceR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_R\\gear-mob_bounce_R0003.png", 0.05f, "Global"));
			gearBounceR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_R\\gear-mob_bounce_R0004.png", 0.05f, "Global"));
			gearBounceR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_R\\gear-mob_bounce_R0005.png", 0.05f, "Global"));
			gearBounceR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_R\\gear-mob_bounce_R0006.png", 0.05f, "Global"));
			gearBounceR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_R\\gear-mob_bounce_R0007.png", 0.05f, "Global"));
			gearBounceR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_R\\gear-mob_bounce_R0008.png", 0.05f, "Global"));
			gearBounceR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_R\\gear-mob_bounce_R0009.png", 0.05f, "Global"));
			gearBounceR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_R\\gear-mob_bounce_R0010.png", 0.05f, "Global"));
			gearBounceR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_R\\gear-mob_bounce_R0011.png", 0.05f, "Global"));
			gearBounceR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_R\\gear-mob_bounce_R0012.png", 0.05f, "Global"));

			gearBounceL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_L\\gear-mob_bounce_L0001.png", 0.05f, "Global"));
			gearBounceL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_L\\gear-mob_bounce_L0002.png", 0.05f, "Global"));
			gearBounceL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_L\\gear-mob_bounce_L0003.png", 0.05f, "Global"));
			gearBounceL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_L\\gear-mob_bounce_L0004.png", 0.05f, "Global"));
			gearBounceL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_L\\gear-mob_bounce_L0005.png", 0.05f, "Global"));
			gearBounceL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_L\\gear-mob_bounce_L0006.png", 0.05f, "Global"));
			gearBounceL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_L\\gear-mob_bounce_L0007.png", 0.05f, "Global"));
			gearBounceL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_L\\gear-mob_bounce_L0008.png", 0.05f, "Global"));
			gearBounceL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_L\\gear-mob_bounce_L0009.png", 0.05f, "Global"));
			gearBounceL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_L\\gear-mob_bounce_L0010.png", 0.05f, "Global"));
			gearBounceL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_L\\gear-mob_bounce_L0011.png", 0.05f, "Global"));
			gearBounceL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Bounce_L\\gear-mob_bounce_L0012.png", 0.05f, "Global"));
			gearDeathR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_R\\gear-mob_death_R0001.png", 0.05f, "Global"));
			gearDeathR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_R\\gear-mob_death_R0002.png", 0.05f, "Global"));
			gearDeathR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_R\\gear-mob_death_R0003.png", 0.05f, "Global"));
			gearDeathR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_R\\gear-mob_death_R0004.png", 0.05f, "Global"));
			gearDeathR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_R\\gear-mob_death_R0005.png", 0.05f, "Global"));
			gearDeathR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_R\\gear-mob_death_R0006.png", 0.05f, "Global"));
			gearDeathR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_R\\gear-mob_death_R0007.png", 0.05f, "Global"));
			gearDeathR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_R\\gear-mob_death_R0008.png", 0.05f, "Global"));
			gearDeathR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_R\\gear-mob_death_R0009.png", 0.05f, "Global"));
			gearDeathR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_R\\gear-mob_death_R0010.png", 0.05f, "Global"));
			gearDeathR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_R\\gear-mob_death_R0011.png", 0.05f, "Global"));
			gearDeathR.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_R\\gear-mob_death_R0012.png", 0.05f, "Global"));
			gearDeathL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_L\\gear-mob_death_L0001.png", 0.05f, "Global"));
			gearDeathL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_L\\gear-mob_death_L0002.png", 0.05f, "Global"));
			gearDeathL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_L\\gear-mob_death_L0003.png", 0.05f, "Global"));
			gearDeathL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_L\\gear-mob_death_L0004.png", 0.05f, "Global"));
			gearDeathL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_L\\gear-mob_death_L0005.png", 0.05f, "Global"));
			gearDeathL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_L\\gear-mob_death_L0006.png", 0.05f, "Global"));
			gearDeathL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_L\\gear-mob_death_L0007.png", 0.05f, "Global"));
			gearDeathL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_L\\gear-mob_death_L0008.png", 0.05f, "Global"));
			gearDeathL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_L\\gear-mob_death_L0009.png", 0.05f, "Global"));
			gearDeathL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_L\\gear-mob_death_L0010.png", 0.05f, "Global"));
			gearDeathL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_L\\gear-mob_death_L0011.png", 0.05f, "Global"));
			gearDeathL.Add(new AnimationFrame("Content\\Animation\\Gear-Mob_Death_L\\gear-mob_death_L0012.png", 0.05f, "Global"));
			// Vat fire: eight frames at 0.03 seconds, looping every 0.24 seconds.
			smallVat.Add(new AnimationFrame("Content\\Animation\\FirePitSingle\\firePitSingle_00000.png", 0.03f, "Global"));
			smallVat.Add(new AnimationFrame("Content\\Animation\\FirePitSingle\\firePitSingle_00001.png", 0.03f, "Global"));
			smallVat.Add(new AnimationFrame("Content\\Animation\\FirePitSingle\\firePitSingle_00002.png", 0.03f, "Global"));
			smallVat.Add(new AnimationFrame("Content\\Animation\\FirePitSingle\\firePitSingle_00003.png", 0.03f, "Global"));
			smallVat.Add(new AnimationFrame("Content\\Animation\\FirePitSingle\\firePitSingle_00004.png", 0.03f, "Global"));
			smallVat.Add(new AnimationFrame("Content\\Animation\\FirePitSingle\\firePitSingle_00005.png", 0.03f, "Global"));
			smallVat.Add(new AnimationFrame("Content\\Animation\\FirePitSingle\\firePitSingle_00006.png", 0.03f, "Global"));
			smallVat.Add(new AnimationFrame("Content\\Animation\\FirePitSingle\\firePitSingle_00007.png", 0.03f, "Global"));
			largeVat.Add(new AnimationFrame("Content\\Animation\\FirePitTriple\\pitFireTriple_00000.png", 0.03f, "Global"));
			largeVat.Add(new AnimationFrame("Content\\Animation\\FirePitTriple\\pitFireTriple_00001.png", 0.03f, "Global"));
			largeVat.Add(new AnimationFrame("Content\\Animation\\FirePitTriple\\pitFireTriple_00002.png", 0.03f, "Global"));
			largeVat.Add(new AnimationFrame("Content\\Animation\\FirePitTriple\\pitFireTriple_00003.png", 0.03f, "Global"));
			largeVat.Add(new AnimationFrame("Content\\Animation\\FirePitTriple\\pitFireTriple_00004.png", 0.03f, "Global"));
			largeVat.Add(new AnimationFrame("Content\\Animation\\FirePitTriple\\pitFireTriple_00005.png", 0.03f, "Global"));
			largeVat.Add(new AnimationFrame("Content\\Animation\\FirePitTriple\\pitFireTriple_00006.png", 0.03f, "Global"));
			largeVat.Add(new AnimationFrame("Content\\Animation\\FirePitTriple\\pitFireTriple_00007.png", 0.03f, "Global"));
			// Frames 4 and 8 appear three times each to hold the closed and open poses. The chain
			// has 13 frames at 0.13 seconds, so one cycle takes 1.69 seconds.
			smallChomper.Add(new AnimationFrame("Content\\Animation\\CompactorSmall\\compactorSmall_00000.png", 0.13f, "Global"));
			smallChomper.Add(new AnimationFrame("Content\\Animation\\CompactorSmall\\compactorSmall_00001.png", 0.13f, "Global"));
			smallChomper.Add(new AnimationFrame("Content\\Animation\\CompactorSmall\\compactorSmall_00002.png", 0.13f, "Global"));
			smallChomper.Add(new AnimationFrame("Content\\Animation\\CompactorSmall\\compactorSmall_00003.png", 0.13f, "Global"));
			smallChomper.Add(new AnimationFrame("Content\\Animation\\CompactorSmall\\compactorSmall_00004.png", 0.13f, "Global"));
			smallChomper.Add(new AnimationFrame("Content\\Animation\\CompactorSmall\\compactorSmall_00004.png", 0.13f, "Global"));
			smallChomper.Add(new AnimationFrame("Content\\Animation\\CompactorSmall\\compactorSmall_00004.png", 0.13f, "Global"));
			smallChomper.Add(new AnimationFrame("Content\\Animation\\CompactorSmall\\compactorSmall_00005.png", 0.13f, "Global"));
			smallChomper.Add(new AnimationFrame("Content\\Animation\\CompactorSmall\\compactorSmall_00006.png", 0.13f, "Global"));
			smallChomper.Add(new AnimationFrame("Content\\Animation\\CompactorSmall\\compactorSmall_00007.png", 0.13f, "Global"));
			smallChomper.Add(new AnimationFrame("Content\\Animation\\CompactorSmall\\compactorSmall_00008.png", 0.13f, "Global"));
			smallChomper.Add(new AnimationFrame("Content\\Animation\\CompactorSmall\\compactorSmall_00008.png", 0.13f, "Global"));
			smallChomper.Add(new AnimationFrame("Content\\Animation\\CompactorSmall\\compactorSmall_00008.png", 0.13f, "Global"));
			largeChomper.Add(new AnimationFrame("Content\\Animation\\CompactorLarge\\compactorLarge_00000.png", 0.13f, "Global"));
			largeChomper.Add(new AnimationFrame("Content\\Animation\\CompactorLarge\\compactorLarge_00001.png", 0.13f, "Global"));
			largeChomper.Add(new AnimationFrame("Content\\Animation\\CompactorLarge\\compactorLarge_00002.png", 0.13f, "Global"));
			largeChomper.Add(new AnimationFrame("Content\\Animation\\CompactorLarge\\compactorLarge_00003.png", 0.13f, "Global"));
			largeChomper.Add(new AnimationFrame("Content\\Animation\\CompactorLarge\\compactorLarge_00004.png", 0.13f, "Global"));
			largeChomper.Add(new AnimationFrame("Content\\Animation\\CompactorLarge\\compactorLarge_00004.png", 0.13f, "Global"));
			largeChomper.Add(new AnimationFrame("Content\\Animation\\CompactorLarge\\compactorLarge_00004.png", 0.13f, "Global"));
			largeChomper.Add(new AnimationFrame("Content\\Animation\\CompactorLarge\\compactorLarge_00005.png", 0.13f, "Global"));
			largeChomper.Add(new AnimationFrame("Content\\Animation\\CompactorLarge\\compactorLarge_00006.png", 0.13f, "Global"));
			largeChomper.Add(new AnimationFrame("Content\\Animation\\CompactorLarge\\compactorLarge_00007.png", 0.13f, "Global"));
			largeChomper.Add(new AnimationFrame("Content\\Animation\\CompactorLarge\\compactorLarge_00008.png", 0.13f, "Global"));
			largeChomper.Add(new AnimationFrame("Content\\Animation\\CompactorLarge\\compactorLarge_00008.png", 0.13f, "Global"));
			largeChomper.Add(new AnimationFrame("Content\\Animation\\CompactorLarge\\compactorLarge_00008.png", 0.13f, "Global"));
			// Frames 8 to 31 of the fire sequence, 24 frames at 0.042 seconds, about 1.01 seconds
			// per cycle.
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00008.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00009.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00010.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00011.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00012.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00013.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00014.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00015.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00016.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00017.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00018.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00019.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00020.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00021.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00022.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00023.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00024.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00025.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00026.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00027.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00028.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00029.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00030.png", 0.042f, "Global"));
			flameShooter.Add(new AnimationFrame("Content\\Animation\\FireBlower\\Fire_00031.png", 0.042f, "Global"));
			// Nine floor-fire frames at 0.07 seconds, 0.63 seconds per cycle.
			floorFlames.Add(new AnimationFrame("Content\\Animation\\FloorFire\\floorFire_00000.png", 0.07f, "Global"));
			floorFlames.Add(new AnimationFrame("Content\\Animation\\FloorFire\\floorFire_00001.png", 0.07f, "Global"));
			floorFlames.Add(new AnimationFrame("Content\\Animation\\FloorFire\\floorFire_00002.png", 0.07f, "Global"));
			floorFlames.Add(new AnimationFrame("Content\\Animation\\FloorFire\\floorFire_00003.png", 0.07f, "Global"));
			floorFlames.Add(new AnimationFrame("Content\\Animation\\FloorFire\\floorFire_00004.png", 0.07f, "Global"));
			floorFlames.Add(new AnimationFrame("Content\\Animation\\FloorFire\\floorFire_00005.png", 0.07f, "Global"));
			floorFlames.Add(new AnimationFrame("Content\\Animation\\FloorFire\\floorFire_00006.png", 0.07f, "Global"));
			floorFlames.Add(new AnimationFrame("Content\\Animation\\FloorFire\\floorFire_00007.png", 0.07f, "Global"));
			floorFlames.Add(new AnimationFrame("Content\\Animation\\FloorFire\\floorFire_00008.png", 0.07f, "Global"));
			blueElvtrList.Add(blueElvtrDoors);
			redElvtrList.Add(redElvtrDoors);
			// The order of these lists fixes the chain indices that Activity uses when an enemy is
			// killed: here 0 is static-left and 2 is death-left, while in the gear list below 0 is
			// bounce-right and 2 is death-right.
			fireEnemyList.Add(fireEnemyStaticL);
			fireEnemyList.Add(fireEnemyStaticR);
			fireEnemyList.Add(fireEnemyDeathL);
			fireEnemyList.Add(fireEnemyDeathR);
			gearEnemyList.Add(gearBounceR);
			gearEnemyList.Add(gearBounceL);
			gearEnemyList.Add(gearDeathR);
			gearEnemyList.Add(gearDeathL);
			smallVatList.Add(smallVat);
			largeVatList.Add(largeVat);
			smallChomperList.Add(smallChomper);
			largeChomperList.Add(largeChomper);
			fireBlowerList.Add(flameShooter);
			floorfireList.Add(floorFlames);
			// Each collection is added to the managers so its shapes can be drawn once
			// SetVisibility is turned on. Destroy removes every collection added here.
			shapeCollection = FlatRedBallServices.Load<ShapeCollection>("Content\\Screens\\FireLevel.shcx");
			shapeCollection.AddToManagers();
			deathboxes = FlatRedBallServices.Load<ShapeCollection>("Content\\Screens\\DeathBoxes.shcx");
			deathboxes.AddToManagers();
			elevatorboxes = FlatRedBallServices.Load<ShapeCollection>("Content\\Screens\\ElevatorBoxes.shcx");
			elevatorboxes.AddToManagers();
			enemyboxes = FlatRedBallServices.Load<ShapeCollection>("Content\\Screens\\FireEnemyPlacement.shcx");
			// The four numbers are passed to FireEnemies as given.
			fireEnemies = new FireEnemies(enemyboxes, fireEnemyList, gearEnemyList, 1.5f, 1.5f, 0.75f, 0.75f);
			fireVatBoxes = FlatRedBallServices.Load<ShapeCollection>("Content\\Screens\\FireVatBoxes.shcx");
			fireVatBoxes.AddToManagers();
			chomperBoxes = FlatRedBallServices.Load<ShapeCollection>("Content\\Screens\\ChomperPlacement.shcx");
			chomperBoxes.AddToManagers();
			flameBoxes = FlatRedBallServices.Load<ShapeCollection>("Content\\Screens\\FlamesPlacement.shcx");
			flameBoxes.AddToManagers();
			itemBoxes = FlatRedBallServices.Load<ShapeCollection>("Content\\Screens\\ItemPlacement.shcx");
			itemBoxes.AddToManagers();



			// The elevator sprites start frozen and only animate once AnimateElevatorDoors
			// switches Animate on.
			blueElvtr = SpriteManager.AddSprite(blueElvtrList);
			blueElvtr.Animate = false;
			redElvtr = SpriteManager.AddSprite(redElvtrList);
			redElvtr.Animate = false;
			// GameSettings.acl is the chain list that holds every chain Activity switches the
			// player to.
			sprite = SpriteManager.AddSprite(GameSettings.acl);
			sprite.Animate = true;
			// The camera follows the player. Destroy detaches it and moves it back to the origin
			// at Z 40.
			SpriteManager.Camera.Z = 30f;
			SpriteManager.Camera.AttachTo(sprite, true);
			mCollision = ShapeManager.AddAxisAlignedRectangle();
			// Once mCollision is set as the sprite's collision it moves with the sprite, and
			// CollideAgainstMove on mCollision moves the sprite.
			sprite.SetCollision(mCollision);
			mSwordCollision = ShapeManager.AddAxisAlignedRectangle();
			mSwordCollision.Color = Color.Red;
			// The checkpoint is set by the elevator boxes in Activity or reset to the level start
			// on the boss path, so a reload after a death places the sprite there.
			sprite.X = GameSettings.CheckPointX;
			sprite.Y = GameSettings.CheckPointY;
			sprite.ScaleX = 2.5f;
			sprite.ScaleY = 2.5f;
			sprite.YVelocity = -9.8f;
			mCollision.ScaleX = 0.5f;
			mCollision.ScaleY = 1.5f;
			blueElvtr.X = -18.876722f;
			blueElvtr.Y = 4.4184246f;
			blueElvtr.ScaleX = 3.8f;
			blueElvtr.ScaleY = 2.2f;
			redElvtr.X = 204.89088f;
			redElvtr.Y = 2.758071f;
			redElvtr.ScaleX = 3.8f;
			redElvtr.ScaleY = 2.2f;
			// Sprites are assigned by index: 0 gets the small vat and 1 and 2 the large one. The
			// loop then places sprite N on rectangle N, so the rectangles' order in the file
			// decides which sprite sits on which box.
			fireVats = new Sprite[fireVatBoxes.AxisAlignedRectangles.Count];
			fireVats[0] = SpriteManager.AddSprite(smallVatList);
			fireVats[1] = SpriteManager.AddSprite(largeVatList);
			fireVats[2] = SpriteManager.AddSprite(largeVatList);
			int index = 0;
			foreach (var item in fireVatBoxes.AxisAlignedRectangles)
			{
				fireVats[index].X = item.X;
				fireVats[index].Y = item.Y;
				fireVats[index].ScaleX = item.ScaleX;
				fireVats[index].ScaleY = item.ScaleY;
				// Attaches the box to the vat sprite. This is the box Activity tests for vat
				// deaths.
				fireVats[index].SetCollision(item);
				fireVats[index++].Animate = true;
			}
			chompers = new Sprite[chomperBoxes.AxisAlignedRectangles.Count];
			index = 0;
			foreach (var item in chomperBoxes.AxisAlignedRectangles)
			{
				// Sizes are picked by exact equality with the stored ScaleY. For example, a box
				// with ScaleY 2.128576 gets the small chomper and a box with ScaleY 3.0 gets the
				// large one.
				if (item.ScaleY == SmallChomperScaleY)
				{
					chompers[index] = SpriteManager.AddSprite(smallChomperList);
				}
				else
				{
					chompers[index] = SpriteManager.AddSprite(largeChomperList);
				}
				
				chompers[index].X = item.X;
				chompers[index].Y = item.Y;
				chompers[index].ScaleX = item.ScaleX;
				chompers[index].ScaleY = item.ScaleY;
				chompers[index++].Animate = true;

				// The box is raised after the sprite has copied its position, so the sprite stays
				// at the file position and the box starts 3.25 units higher.
				item.Y += 3.25f;

			}
			fireJets = new Sprite[flameBoxes.AxisAlignedRectangles.Count];
			index = 0;
			foreach (var item in flameBoxes.AxisAlignedRectangles)
			{
				fireJets[index] = SpriteManager.AddSprite(fireBlowerList);
				fireJets[index].X = item.X;
				fireJets[index].Y = item.Y;
				fireJets[index].ScaleX = item.ScaleX;
				fireJets[index].ScaleY = item.ScaleY;
				fireJets[index++].Animate = true;

				// The same offset idea as the chomper boxes, but 2 units for the fire jets.
				item.Y += 2f;
			}

			floorFire = new Sprite[deathboxes.AxisAlignedRectangles.Count];
			index = 0;
			foreach (var item in deathboxes.AxisAlignedRectangles)
			{
				floorFire[index] = SpriteManager.AddSprite(floorfireList);
				floorFire[index].X = item.X;
				// The flame sprite sits one unit above its kill box.
				floorFire[index].Y = item.Y + 1.0f;
				floorFire[index].ScaleX = item.ScaleX;
				floorFire[index].ScaleY = item.ScaleY;
				floorFire[index++].Animate = true;
			}
			healthItems = new IVBag[4];
			// The second argument is the restore percentage that Activity reads as
			// HealthRestorationPercentage: 25, 25, 50 and 100.
			healthItems[0] = new IVBag("Content\\IVBagGreen.png", 25);
			healthItems[1] = new IVBag("Content\\IVBagGreen.png", 25);
			healthItems[2] = new IVBag("Content\\IVBagBlue.png", 50);
			healthItems[3] = new IVBag("Content\\IVBagRed.png", 100);
			lives = new ChemicalCocktail[3];
			for (int i = 0; i < lives.Length; i++)
			{
				lives[i] = new ChemicalCocktail("Content\\ChemicalCocktail.png");
				lives[i].ScaleX = 0.75f;
			}
			// Even rectangle indices hold health bags and odd ones hold lives: 0, 2, 4 and 6 are
			// bags 0 to 3, and 1, 3 and 5 are lives 0 to 2.
			healthItems[0].X = itemBoxes.AxisAlignedRectangles[0].X;
			healthItems[0].Y = itemBoxes.AxisAlignedRectangles[0].Y;
			lives[0].X = itemBoxes.AxisAlignedRectangles[1].X;
			lives[0].Y = itemBoxes.AxisAlignedRectangles[1].Y;
			healthItems[1].X = itemBoxes.AxisAlignedRectangles[2].X;
			healthItems[1].Y = itemBoxes.AxisAlignedRectangles[2].Y;
			lives[1].X = itemBoxes.AxisAlignedRectangles[3].X;
			lives[1].Y = itemBoxes.AxisAlignedRectangles[3].Y;
			healthItems[2].X = itemBoxes.AxisAlignedRectangles[4].X;
			healthItems[2].Y = itemBoxes.AxisAlignedRectangles[4].Y;
			lives[2].X = itemBoxes.AxisAlignedRectangles[5].X;
			lives[2].Y = itemBoxes.AxisAlignedRectangles[5].Y;
			healthItems[3].X = itemBoxes.AxisAlignedRectangles[6].X;
			healthItems[3].Y = itemBoxes.AxisAlignedRectangles[6].Y;
			// Activity and this method use UIScreen's static members right after this, so the UI
			// popup has to be loaded before them.
			LoadPopup("InnerDemons.Screens.FireLevelRailsScreen", true);
			LoadPopup("InnerDemons.Screens.UIScreen", true);
			UIScreen.BossHealthBar.Visible = false;
			// Full transparency plus Visible false keep the overlay unseen until FadeToBlack
			// raises both. Its 20 by 15 scale and the camera tracking in Activity make it cover
			// the view.
			fadeToBlack = SpriteManager.AddSprite("Content\\HealthBar3.png");
			fadeToBlack.Alpha = 0f;
			fadeToBlack.ScaleX = 20.0f;
			fadeToBlack.ScaleY = 15.0f;
			fadeToBlack.Visible = false;
			UIScreen.UpdateCamera(SpriteManager.Camera);
			// Hides every debug collision shape, the player's and the enemies' included.
			SetVisibility(false);
			sound = Audio.AudioManager.GetSound("PyroLevelMusic");
			
			sound.Play();
			grantSounds = Audio.AudioManager.GetSound("Breathing");
			grantSounds.Play();
			flames = Audio.AudioManager.GetSound("FireCrackling");
			flames.Play();
		}
		/// <summary>
		/// Runs every frame while dying but acts only on the frame the death chain finishes a
		/// cycle. It freezes the sprite on the last death frame, then either ends the game or
		/// spends a life and reloads this screen through the fade.
		/// </summary>
		void DeathR()
		{
			if (isDying && sprite.JustCycled)
			{	//switches screen to death screen, if the player is out of lives, or re-loads the level if they have more lives
				sprite.Animate = false;
				sprite.Texture = FlatRedBallServices.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Content\\Animation\\Grant_Death_R\\Grant_death_R0012.png");
				// LifeCount - 1 == -1 is true only when LifeCount is 0. With 0 lives the game
				// ends, and with 2 lives the count drops to 1 and the level reloads at the
				// checkpoint.
				if (GameSettings.LifeCount - 1 == -1)
				{
					FadeToBlack("InnerDemons.Screens.IDGameOver");
				}
				else
				{
					GameSettings.LifeCount = GameSettings.LifeCount - 1;
					FadeToBlack("InnerDemons.Screens.LevelScreen");
				}
			}
		}
		/// <summary>
		/// Mirror of DeathR, using the left-facing final death frame.
		/// </summary>
		void DeathL()
		{
			if (isDying && sprite.JustCycled)
			{	//switches screen to death screen, if the player is out of lives, or re-loads the level if they have more lives
				sprite.Animate = false;
				sprite.Texture = FlatRedBallServices.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Content\\Animation\\Grant_Death_L\\Grant_death_L0012.png");
				if (GameSettings.LifeCount - 1 == -1)
				{
					FadeToBlack("InnerDemons.Screens.IDGameOver");
				}
				else
				{
					GameSettings.LifeCount = GameSettings.LifeCount - 1;
					FadeToBlack("InnerDemons.Screens.LevelScreen");
				}
			}
		}
		/// <summary>
		/// Queues two timed instructions instead of changing screens at once. AlphaRate 0.5 raises
		/// the overlay's alpha from 0 to 1 over 2 seconds, and IsActivityOver runs at 2.5 seconds,
		/// once the screen is black.
		/// </summary>
		void FadeToBlack(string nextLocation)
		{
			fadeToBlack.Visible = true;
			fadeToBlack.Instructions.Add(new Instruction<Sprite, float>(this.fadeToBlack, "AlphaRate", 0.5f, TimeManager.CurrentTime + 0));
			fadeToBlack.Instructions.Add(new MethodInstruction<LevelScreen>(this, "IsActivityOver", new object[] { nextLocation }, TimeManager.CurrentTime + 2.5));
		}
		/// <summary>
		/// Starts the first jump only when none is active. The upward step is applied once, on this
		/// frame, since Activity overwrites YVelocity later in the same frame.
		/// </summary>
		void Jump()
		{
			if (isJumping1 == false)
			{
				isJumping1 = true;
				grantSounds.Stop();
				grantSounds = Audio.AudioManager.GetSound("Swooshing");
				grantSounds.Play();
				if (isFacingR == true)
				{
					sprite.SetAnimationChain(GameSettings.grantJumpR);
				}
				if (isFacingL == true)
				{
					sprite.SetAnimationChain(GameSettings.grantJumpL);
				}
				sprite.Y += mJumpHeight * TimeManager.SecondDifference;
			}
			sprite.YVelocity -= mFallSpeed * TimeManager.SecondDifference;
		}
		/// <summary>
		/// Allowed only while the first jump is active and no second jump has happened yet. Both
		/// flags clear together on terrain contact, which limits the player to two jumps per
		/// airborne stretch.
		/// </summary>
		void Jump2()
		{
			if (isJumping1 == true && isJumping2 == false)
			{
				sprite.YVelocity = 0;
				isJumping2 = true;
				grantSounds.Stop();
				grantSounds = Audio.AudioManager.GetSound("Swooshing");
				grantSounds.Play();
				if (isFacingR == true)
				{
					sprite.SetAnimationChain(GameSettings.grantJumpR);
				}
				if (isFacingL == true)
				{
					sprite.SetAnimationChain(GameSettings.grantJumpL);
				}
				sprite.Y += mJumpHeight * TimeManager.SecondDifference;
			}
			sprite.YVelocity -= mFallSpeed * TimeManager.SecondDifference;
		}
		/// <summary>
		/// Because exactly one facing flag is true, exactly one of the two stop methods runs. The
		/// breathing loop then replaces whatever effect was playing.
		/// </summary>
		void StopMovement()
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
			grantSounds = Audio.AudioManager.GetSound("Breathing");
			grantSounds.Play();
		}
		/// <summary>
		/// Resets the player to the idle right-facing state. It clears attack and hit along with
		/// movement, so every path that ends through here, such as key release, a finished attack
		/// or a finished hit, leaves those flags false.
		/// </summary>
		void StopMovR()
		{
			sprite.SetAnimationChain(GameSettings.grantNullR);
			isMovingR = false;
			loadedMovingR = false;
			isAttacking = false;
			isHit = false;
			isFacingL = false;
			isFacingR = true;
		}
		/// <summary>
		/// Mirror of StopMovR for the left side, also clearing the attack and hit flags.
		/// </summary>
		void StopMovL()
		{
			sprite.SetAnimationChain(GameSettings.grantNullL);
			isMovingL = false;
			loadedMovingL = false;
			isAttacking = false;
			isHit = false;
			isFacingL = true;
			isFacingR = false;
		}
		/// <summary>
		/// Schedules the exit sequence on one timeline. At 0 seconds the doors start and the open
		/// sound plays. At 1.5 seconds the player starts fading at -1.5 alpha per second, reaching
		/// transparent about 0.67 seconds later. At 3.0 seconds the door animation stops and the
		/// close sound plays, and at 3.5 seconds the screen ends.
		/// </summary>
		void AnimateElevatorDoors(Sprite elevatorDoor, AnimationChain openDoor, string nextLocation)
		{
			elevatorDoor.Animate = true;
			elevatorDoor.Instructions.Add(new MethodInstruction<LevelScreen>(this, "ManipulateDoors", new object[] { elevatorDoor, openDoor }, TimeManager.CurrentTime + 0));
			sprite.Instructions.Add(new Instruction<Sprite, float>(this.sprite, "AlphaRate", -1.5f, TimeManager.CurrentTime + 1.5));
			elevatorDoor.Instructions.Add(new Instruction<Sprite, bool>(elevatorDoor, "Animate", false, TimeManager.CurrentTime + 3.0));
			elevatorDoor.Instructions.Add(new MethodInstruction<LevelScreen>(this, "CloseDoors", new object[] { }, TimeManager.CurrentTime + 3.0));
			elevatorDoor.Instructions.Add(new MethodInstruction<LevelScreen>(this, "IsActivityOver", new object[] {nextLocation}, TimeManager.CurrentTime + 3.5));
		}
		/// <summary>
		/// Called by name from an instruction, so its name and parameter order have to match the
		/// object array built in AnimateElevatorDoors.
		/// </summary>
		void ManipulateDoors(Sprite door, AnimationChain ac)
		{
			door.SetAnimationChain(ac);
			grantSounds.Stop();
			grantSounds = Audio.AudioManager.GetSound("MetalDoorOpen");
			grantSounds.Play();
		}
		/// <summary>
		/// Called by name from the instruction queued at 3.0 seconds. Only the sound changes; the
		/// door animation is stopped by a separate instruction at the same time.
		/// </summary>
		void CloseDoors()
		{
			grantSounds.Stop();
			grantSounds = Audio.AudioManager.GetSound("MetalDoorClose");
			grantSounds.Play();
		}
		/// <summary>
		/// Shows or hides every collision shape: level shapes, the enemy boxes and both player
		/// boxes. InitID calls it with false.
		/// </summary>
		void SetVisibility(bool vis)
		{
			foreach (AxisAlignedRectangle item in shapeCollection.AxisAlignedRectangles)
			{
				item.Visible = vis;
			}
			foreach (Polygon item in shapeCollection.Polygons)
			{
				item.Visible = vis;
			}
			foreach (AxisAlignedRectangle item in deathboxes.AxisAlignedRectangles)
			{
				item.Visible = vis;
			}
			foreach (AxisAlignedRectangle item in elevatorboxes.AxisAlignedRectangles)
			{
				item.Visible = vis;
			}
			foreach (AxisAlignedRectangle item in fireVatBoxes.AxisAlignedRectangles)
			{
				item.Visible = vis;
			}
			foreach (AxisAlignedRectangle item in chomperBoxes.AxisAlignedRectangles)
			{
				item.Visible = vis;
			}
			foreach (AxisAlignedRectangle item in flameBoxes.AxisAlignedRectangles)
			{
				item.Visible = vis;
			}
			foreach (AxisAlignedRectangle item in itemBoxes.AxisAlignedRectangles)
			{
				item.Visible = vis;
			}
			fireEnemies.SetCollisionVisible = vis;
			mCollision.Visible = vis;
			mSwordCollision.Visible = vis;
		}
		/// <summary>
		/// The sword box is 0.25 wider than the body box and placed beside it. With the normal
		/// ScaleX of 0.5, it has ScaleX 0.75 and sits 0.5 × 2.5 + 0.05 = 1.3 units to the facing
		/// side of the body.
		/// </summary>
		void UpdateSwordBox() 
		{
			mSwordCollision.ScaleX = (mCollision.ScaleX + 0.25f);
			mSwordCollision.ScaleY = mCollision.ScaleY;
			mSwordCollision.Y = mCollision.Y;
			if (isFacingR)
			{
				mSwordCollision.X = mCollision.X + (mCollision.ScaleX * 2.5f + 0.05f);
			}
			if (isFacingL)
			{
				mSwordCollision.X = mCollision.X - (mCollision.ScaleX * 2.5f + 0.05f);
			}
		}
		void UpdateEnemies() 
		{
			// Invisible enemies are gathered first and killed in a second pass, so KillEnemy is
			// never called while EnemyList is being enumerated.
			PositionedObjectList<Sprite> destroyed = new PositionedObjectList<Sprite>();
			int count = 0;
			foreach (var item in fireEnemies.EnemyList)
			{
				if (item.Visible == false)
				destroyed.Add(item);
			}
			foreach (var item in destroyed)
			{
				fireEnemies.KillEnemy(item);
			}
			count = destroyed.Count;
			for (int i = 0; i < count; i++)
			{
				// KillEnemy's effect on the sprite manager isn't visible here, so each collected
				// sprite is also removed from SpriteManager directly.
				SpriteManager.RemoveSprite(destroyed[i]);
			}
			destroyed.Clear();
		}
		void UpdateEnemyMovement() 
		{
			foreach (var item in fireEnemies.EnemyList)
			{
				// An enemy with pending instructions is left alone, so a new movement step is
				// requested only after the previous one has fully run.
				if (item.Instructions.Count == 0)
				{
					fireEnemies.UpdateEnemyMovement(item);
				}
			}	
		}
		/// <summary>
		/// A box gets a new cycle only after every instruction of its last cycle has fired, so each
		/// cycle lasts until its final instruction at 1.8 seconds.
		/// </summary>
		void UpdateChomperBoxes() 
		{
			foreach (var item in chomperBoxes.AxisAlignedRectangles)
			{
				if (item.Instructions.Count == 0)
				{
					UpdateChomperMovement(item);
				}
			}
		}
		/// <summary>
		/// The box moves down at 6 units per second for 0.6 seconds, then up at 6 units per second
		/// from 0.9 to 1.48 seconds.
		/// </summary>
		void UpdateChomperMovement(AxisAlignedRectangle rect)
		{
			float downVelocity = -6;
			float upVelocity = 6;
			// Each instruction sets a velocity at an absolute time measured from now. Down at 6
			// units per second for 0.6 seconds moves the box 3.6 units. Up from 0.9 to 1.48
			// seconds moves it 3.48 units.
			rect.Instructions.Add(new Instruction<AxisAlignedRectangle, float>(rect, "YVelocity", downVelocity, TimeManager.CurrentTime + 0));
			rect.Instructions.Add(new Instruction<AxisAlignedRectangle, float>(rect, "YVelocity", 0f, TimeManager.CurrentTime + 0.6f));
			rect.Instructions.Add(new Instruction<AxisAlignedRectangle, float>(rect, "XVelocity", 0f, TimeManager.CurrentTime + 0.9f));
			rect.Instructions.Add(new Instruction<AxisAlignedRectangle, float>(rect, "YVelocity", upVelocity, TimeManager.CurrentTime + 0.9f));
			rect.Instructions.Add(new Instruction<AxisAlignedRectangle, float>(rect, "YVelocity", 0f, TimeManager.CurrentTime + 1.48f));
			// Setting XVelocity to 0 here changes nothing. This instruction only keeps the list
			// non-empty until 1.8 seconds, which spaces out the cycles started by
			// UpdateChomperBoxes.
			rect.Instructions.Add(new Instruction<AxisAlignedRectangle, float>(rect, "XVelocity", 0f, TimeManager.CurrentTime + 1.8f));
		}
		/// <summary>
		/// Same rescheduling rule as UpdateChomperBoxes, applied to the flame boxes.
		/// </summary>
		void UpdateFlameBoxes()
		{
			foreach (var item in flameBoxes.AxisAlignedRectangles)
			{
				if (item.Instructions.Count == 0)
				{
					UpdateFlameMovement(item);
				}
			}
		}
		/// <summary>
		/// One flame cycle: down at 3 units per second for 0.3 seconds (0.9 units), a pause, up
		/// from 0.65 to 0.94 seconds (0.87 units), and a final XVelocity instruction at 1.15
		/// seconds that marks the end of the cycle.
		/// </summary>
		void UpdateFlameMovement(AxisAlignedRectangle rect)
		{
			float downVelocity = -3;
			float upVelocity = 3;
			rect.Instructions.Add(new Instruction<AxisAlignedRectangle, float>(rect, "YVelocity", downVelocity, TimeManager.CurrentTime + 0));
			rect.Instructions.Add(new Instruction<AxisAlignedRectangle, float>(rect, "YVelocity", 0f, TimeManager.CurrentTime + 0.3f));
			rect.Instructions.Add(new Instruction<AxisAlignedRectangle, float>(rect, "XVelocity", 0f, TimeManager.CurrentTime + 0.45f));
			rect.Instructions.Add(new Instruction<AxisAlignedRectangle, float>(rect, "YVelocity", upVelocity, TimeManager.CurrentTime + 0.65f));
			rect.Instructions.Add(new Instruction<AxisAlignedRectangle, float>(rect, "YVelocity", 0f, TimeManager.CurrentTime + 0.94f));
			rect.Instructions.Add(new Instruction<AxisAlignedRectangle, float>(rect, "XVelocity", 0f, TimeManager.CurrentTime + 1.15f));
		}
		/// <summary>
		/// Undoes InitID: removes the shape collections, every sprite array, the enemies, both
		/// player boxes and the pickups. It also detaches the camera and moves it back to the
		/// origin at Z 40, so the next screen starts from a fixed camera position.
		/// </summary>
		public override void Destroy()
		{
			shapeCollection.RemoveFromManagers();
			deathboxes.RemoveFromManagers();
			elevatorboxes.RemoveFromManagers();
			fireVatBoxes.RemoveFromManagers();
			chomperBoxes.RemoveFromManagers();
			flameBoxes.RemoveFromManagers();
			itemBoxes.RemoveFromManagers();
			SpriteManager.RemoveSprite(sprite);
			SpriteManager.RemoveSprite(blueElvtr);
			SpriteManager.RemoveSprite(redElvtr);
			SpriteManager.RemoveSprite(fadeToBlack);
			// These loops rely on InitID having filled every slot of the four arrays.
			for (int i = 0; i < fireVats.Length; i++)
			{
				SpriteManager.RemoveSprite(fireVats[i]);
			}
			for (int i = 0; i < chompers.Length; i++)
			{
				SpriteManager.RemoveSprite(chompers[i]);
			}
			for (int i = 0; i < fireJets.Length; i++)
			{
				SpriteManager.RemoveSprite(fireJets[i]);
			}
			for (int i = 0; i < floorFire.Length; i++)
			{
				SpriteManager.RemoveSprite(floorFire[i]);
			}
			fireEnemies.DestroyAll();
			SpriteManager.Camera.Detach();
			SpriteManager.Camera.X = 0;
			SpriteManager.Camera.Y = 0;
			SpriteManager.Camera.Z = 40f;
			ShapeManager.Remove(mCollision);
			ShapeManager.Remove(mSwordCollision);
			for (int i = 0; i < healthItems.Length; i++)
			{
				healthItems[i].Destroy();
			}
			for (int i = 0; i < lives.Length; i++)
			{
				lives[i].Destroy();
			}
			
			base.Destroy();
		}
	}
}
