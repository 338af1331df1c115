/*
 * Runs a level where the player walks Grant left and right, reads a note and hears recorded
 * dialogue before leaving for one of two screens. The constructor calls InitAbyss, which creates
 * the note and Grant sprites with their collision rectangles, loads the bounds shape collection
 * and starts a breathing sound. Activity then runs each frame, and Destroy removes what InitAbyss
 * added. Progress is kept in static GameSettings flags, so dialogue already played is not played
 * again on later visits. Activity sets okToLeave, which gates the exit checks in IsActivityOver.
 */
using System;
using System.Collections.Generic;
using FlatRedBall;
using FlatRedBall.Input;
using FlatRedBall.Graphics.Animation;
using FlatRedBall.Math.Geometry;
using Microsoft.Xna.Framework.Input;
using FlatRedBall.Audio;
using FlatRedBall.Instructions;

namespace InnerDemons.Screens
{
	class IDAbyss : Screen
	{
        public IDAbyss()
            : base("Content\\Screens\\IDAbyss.scnx", "IDAbyss")
        {
            InitAbyss();
        }

        
        /// <summary>
        /// Speed in world units per second, multiplied by the frame's elapsed seconds; at 60 frames
        /// per second each frame moves about 50 × 0.0167 ≈ 0.83 units.
        /// </summary>
        const float mUnitsPerSecond = 50;
        FlatRedBall.Sprite note;
        FlatRedBall.Math.Geometry.AxisAlignedRectangle grantCollision;
        FlatRedBall.Math.Geometry.AxisAlignedRectangle noteCollision;
        AnimationChain noteChain;
        /// <summary>
        /// True from the E press that starts the unfold animation until the chain cycles and the
        /// note popup opens.
        /// </summary>
        bool noteUnrolled;

        FlatRedBall.Sprite grant;
        /// <summary>
        /// The loaded flags make the run chain and walking sound start only once per key press
        /// instead of every frame.
        /// </summary>
        bool loadedMovingR;
        bool loadedMovingL;
        /// <summary>
        /// The isMoving flags record which idle chain to switch to when a key is released;
        /// isMovingR starts true, so the first frame without Right held swaps in the breathing
        /// sound and the right-facing idle chain.
        /// </summary>
        bool isMovingL;
        bool isMovingR = true;

        /// <summary>
        /// Set once the note is revealed, so the reveal runs a single time, and a hidden note with
        /// this set means the popup has already opened.
        /// </summary>
        bool showNote;
        /// <summary>
        /// Gates IsActivityOver; it becomes true once this visit's dialogue has finished, or at
        /// once when preFireLevel or beatenFireLevel is set.
        /// </summary>
        bool okToLeave;

        /// <summary>
        /// Rectangles 0 and 1 act as walls that Grant is pushed out of, and rectangle 2 is the exit
        /// zone where E is checked.
        /// </summary>
        FlatRedBall.Math.Geometry.ShapeCollection shapeCollection;

        /// <summary>
        /// Holds the current dialogue clip; its IsPlaying state tells Activity when the next step
        /// may start.
        /// </summary>
        Sound sound;
        /// <summary>
        /// Holds the footstep, breathing or paper clip; each change stops the old clip before
        /// fetching and playing the new one.
        /// </summary>
        Sound grantSounds;

        public override void Activity(bool firstTimeCalled)
        {
            UIScreen.UpdateCamera(SpriteManager.Camera);
            

            //Grants movement

            if (InputManager.Keyboard.KeyDown(Keys.Right))
            {
                // Runs only on the first frame Right is held; later frames skip straight to the
                // position change.
                if (!loadedMovingR)
                {
                    grant.SetAnimationChain(GameSettings.grantRunR);
                    loadedMovingR = true;
                    loadedMovingL = false;
                    isMovingR = true;
                    isMovingL = false;
                    grantSounds.Stop();
                    grantSounds = FlatRedBall.Audio.AudioManager.GetSound("GrantWalk");
                    grantSounds.Play();

                }

                grant.X += mUnitsPerSecond * TimeManager.SecondDifference;

            }
            if (InputManager.Keyboard.KeyDown(Keys.Left))
            {
                // Skipped while Right is held, so the right-facing chain stays when both keys are
                // down; both position lines still run, so the two steps cancel and Grant stands
                // still.
                if (!loadedMovingL && !InputManager.Keyboard.KeyDown(Keys.Right))
                {
                    grant.SetAnimationChain(GameSettings.grantRunL);
                    loadedMovingR = false;
                    loadedMovingL = true;
                    isMovingR = false;
                    isMovingL = true;
                    grantSounds.Stop();
                    grantSounds = FlatRedBall.Audio.AudioManager.GetSound("GrantWalk");
                    grantSounds.Play();
                }

                grant.X -= mUnitsPerSecond * TimeManager.SecondDifference;
            }

            //stops movement when key is released
            if (!InputManager.Keyboard.KeyDown(Keys.Right) && isMovingR)
            {
                // Releasing a key swaps the walking clip for breathing and sets the idle chain
                // that faces the last direction.
                grantSounds.Stop();
                grantSounds = FlatRedBall.Audio.AudioManager.GetSound("Breathing");
                grantSounds.Play();
                StopMovR(); }
            if (!InputManager.Keyboard.KeyDown(Keys.Left) && isMovingL)
            {
                grantSounds.Stop();
                grantSounds = FlatRedBall.Audio.AudioManager.GetSound("Breathing");
                grantSounds.Play();
                StopMovL();
            }
            //-----------


            //Dialogue Volume Volume/Speech Bubbles
            if (GameSettings.preFireLevel == false && GameSettings.beatenFireLevel == false)
            {
                // The flag lives in GameSettings, so FirstConv plays only on the first visit.
                if (GameSettings.playedOpeningDialogue == false)
                {
                    GameSettings.playedOpeningDialogue = true;
                    sound = FlatRedBall.Audio.AudioManager.GetSound("FirstConv");
                    sound.Play();
                }

                

                // Once FirstConv has ended, or nothing was played this visit so sound is still
                // null, the note appears; showNote keeps this from firing again after the popup
                // hides it.
                if (GameSettings.playedOpeningDialogue == true && (sound == null || sound.IsPlaying == false) && showNote == false && GameSettings.preFireLevel == false)
                {
                    note.Visible = true;
                    showNote = true;
                }
                // A hidden note with showNote set means the popup has already run; with noteRead
                // also set, FirstIDTalk plays once.
                if (GameSettings.playedNoteDialogue == false && GameSettings.playedOpeningDialogue == true && note.Visible == false && showNote == true && GameSettings.noteRead == true)
                {
                    GameSettings.playedNoteDialogue = true;
                    sound = FlatRedBall.Audio.AudioManager.GetSound("FirstIDTalk");
                    sound.Play();
                }

                // Leaving is allowed only after FirstIDTalk has finished.
                if (GameSettings.playedNoteDialogue == true && (sound == null || sound.IsPlaying == false))
                {
                    okToLeave = true;
                }

            }
            else 
            {
                okToLeave = true;
            }

            // After the fire level, PostFireTalk plays once, and okToLeave follows when it ends.
            if (GameSettings.beatenFireLevel == true && GameSettings.playedFireLevelDialogue == false)
            {
                GameSettings.playedFireLevelDialogue = true;
                sound = FlatRedBall.Audio.AudioManager.GetSound("PostFireTalk");
                sound.Play();
            }

            if (GameSettings.playedFireLevelDialogue == true && (sound == null || sound.IsPlaying == false))
            {
                okToLeave = true;
            }

            //begins note animation
            if (InputManager.Keyboard.KeyPushed(Keys.E) && note.Visible == true && grantCollision.CollideAgainst(noteCollision) == true)
            {
                // E works only while the note is shown and Grant's box overlaps the note's box;
                // the note is moved to the origin and starts unfolding.
                note.Animate = true;     
                noteUnrolled = true;
                note.X = 0;
                note.Y = 0;
                grantSounds.Stop();
                grantSounds = FlatRedBall.Audio.AudioManager.GetSound("PaperCrumpling");
                grantSounds.Play();
                // Each instruction sets the scale to 15 once half a second has passed; the 12
                // frames at 0.05 seconds take 0.6 seconds, so the note is full size just before
                // the chain cycles.
                note.Instructions.Add(new Instruction<Sprite, float>(note, "ScaleX", 15, TimeManager.CurrentTime + .5));
                note.Instructions.Add(new Instruction<Sprite, float>(note, "ScaleY", 15, TimeManager.CurrentTime + .5));
            }
            //-----------------

            //opens note after animation is finished
            if (noteUnrolled == true && note.JustCycled == true)
            {
                // JustCycled marks the chain wrapping, so the popup opens after one full unfold;
                // hiding the note here is what the dialogue check above reads as the note having
                // been opened.
                LoadPopup("InnerDemons.Screens.NoteScreen", true);
                note.Visible = false;
                noteUnrolled = false;
            }
            //----------------

            //Ends Level
            if (grantCollision.CollideAgainst(shapeCollection.AxisAlignedRectangles[2]) == true)
            {
                // IsActivityOver runs only while Grant overlaps the exit zone, so pressing E
                // elsewhere does nothing.
                IsActivityOver();
            }

            //----------

            //Map Boundry Collision
            if (grantCollision.CollideAgainst(shapeCollection.AxisAlignedRectangles[0]) == true ||
                grantCollision.CollideAgainst(shapeCollection.AxisAlignedRectangles[1]) == true)
            {
                // With mass 0 for the wall and 1 for grantCollision, only Grant's box is pushed
                // out; the call has no effect for whichever wall is not overlapping.
                grantCollision.CollideAgainstMove(shapeCollection.AxisAlignedRectangles[0], 0, 1);
                grantCollision.CollideAgainstMove(shapeCollection.AxisAlignedRectangles[1], 0, 1);
            }
            //---------------

            base.Activity(true);
        }

		public override void Destroy()
		{
            // Removes each sprite and rectangle that InitAbyss added to the managers, then the
            // shape collection's contents, before the base screen cleanup.
            SpriteManager.RemoveSprite(note);
            ShapeManager.Remove(noteCollision);
            SpriteManager.RemoveSprite(grant);
            ShapeManager.Remove(grantCollision);
            shapeCollection.RemoveFromManagers();
			base.Destroy();
		}

        public void InitAbyss()
        {
            // UIScreen is loaded as a popup before its BossHealthBar is hidden; Activity also uses
            // it each frame through UIScreen.UpdateCamera.
            LoadPopup("InnerDemons.Screens.UIScreen", true);
            UIScreen.BossHealthBar.Visible = false;

            //Creates note animation
            noteChain = new AnimationChain();
            // Twelve frames at 0.05 seconds each make a 0.6 second unfold, the cycle that Activity
            // waits for through JustCycled.
            noteChain.Add(new AnimationFrame("Content\\Animation\\NoteUnfold\\Grant-note-on-table0001.png", .05f, "Global"));
            noteChain.Add(new AnimationFrame("Content\\Animation\\NoteUnfold\\Grant-note-on-table0002.png", .05f, "Global"));
            noteChain.Add(new AnimationFrame("Content\\Animation\\NoteUnfold\\Grant-note-on-table0003.png", .05f, "Global"));
            noteChain.Add(new AnimationFrame("Content\\Animation\\NoteUnfold\\Grant-note-on-table0004.png", .05f, "Global"));
            noteChain.Add(new AnimationFrame("Content\\Animation\\NoteUnfold\\Grant-note-on-table0005.png", .05f, "Global"));
            noteChain.Add(new AnimationFrame("Content\\Animation\\NoteUnfold\\Grant-note-on-table0006.png", .05f, "Global"));
            noteChain.Add(new AnimationFrame("Content\\Animation\\NoteUnfold\\Grant-note-on-table0007.png", .05f, "Global"));
            noteChain.Add(new AnimationFrame("Content\\Animation\\NoteUnfold\\Grant-note-on-table0008.png", .05f, "Global"));
            noteChain.Add(new AnimationFrame("Content\\Animation\\NoteUnfold\\Grant-note-on-table0009.png", .05f, "Global"));
            noteChain.Add(new AnimationFrame("Content\\Animation\\NoteUnfold\\Grant-note-on-table0010.png", .05f, "Global"));
            noteChain.Add(new AnimationFrame("Content\\Animation\\NoteUnfold\\Grant-note-on-table0011.png", .05f, "Global"));
            noteChain.Add(new AnimationFrame("Content\\Animation\\NoteUnfold\\Grant-note-on-table0012.png", .05f, "Global"));
            note = SpriteManager.AddSprite(noteChain);
            noteCollision = ShapeManager.AddAxisAlignedRectangle();
            note.SetCollision(noteCollision);
            // The note starts hidden and still at (10, -3.5); Activity reveals it after the
            // opening dialogue and starts the animation on E.
            note.Animate = false;
            noteCollision.Visible = false;
            note.X = 10;
            note.Y = -3.5f;
            note.Visible = false;

            //Adds Grant and his collision
            grant = SpriteManager.AddSprite(GameSettings.acl);
            grant.Animate = true;
            grantCollision = ShapeManager.AddAxisAlignedRectangle();
            grant.SetCollision(grantCollision);
            grant.ScaleX = 15;
            grant.ScaleY = 15;
            grant.Y = -3;

            // FlatRedBall scales are half extents, so Grant's box is 5 units wide and 21 tall,
            // narrower than the sprite scaled to 15.
            grantCollision.ScaleX = 2.5f;
            grantCollision.ScaleY = 10.5f;
            grantCollision.Visible = false;

            // Load the shape collection and add its contents to the managers
            shapeCollection = FlatRedBallServices.Load<FlatRedBall.Math.Geometry.ShapeCollection>("Content\\Screens\\AbyssBounds.shcx");
            // The bounds are added to the managers here and removed in Destroy; hiding them leaves
            // them as invisible collision areas.
            shapeCollection.AddToManagers();
            foreach (var shape in shapeCollection.AxisAlignedRectangles)
            {
                shape.Visible = false;
            }
           

            // Starting with a breathing clip means grantSounds already holds a sound the first
            // time Activity stops it.
            grantSounds = FlatRedBall.Audio.AudioManager.GetSound("Breathing");
            grantSounds.Play();
        }

        //Sets the trigger to end the level
        private void IsActivityOver()
        {
            // Both branches need E, a read note, the note dialogue and okToLeave; before the fire
            // level the player goes to IDElevator and preFireLevel is set, and after PostFireTalk
            // the player goes to IDEoD.
            if ((InputManager.Keyboard.KeyPushed(Keys.E) && GameSettings.noteRead && GameSettings.playedNoteDialogue
                && okToLeave && GameSettings.playedFireLevelDialogue == false))
            {
                IsActivityFinished = true;
                NextScreen = "InnerDemons.Screens.IDElevator";
                GameSettings.preFireLevel = true;
            }

            if (InputManager.Keyboard.KeyPushed(Keys.E) && GameSettings.noteRead && GameSettings.playedNoteDialogue &&
                GameSettings.playedFireLevelDialogue &&
                okToLeave)
            {
                IsActivityFinished = true;
                NextScreen = "InnerDemons.Screens.IDEoD";
            }

            
        }
        //---------------

        private void StopMovR()
        {
            // Sets the right-facing idle chain; clearing both flags lets the next Right press load
            // the run chain and walking sound again.
            grant.SetAnimationChain(GameSettings.grantNullR);
            isMovingR = false;
            loadedMovingR = false;
        }

        private void StopMovL()
        {
            grant.SetAnimationChain(GameSettings.grantNullL);
            isMovingL = false;
            loadedMovingL = false;
        }

        
	}
}
