using Microsoft.Xna.Framework.Input;
using FlatRedBall;
using FlatRedBall.Input;

namespace InnerDemons.Screens
{
    class NoteScreen : Screen
    {
        Sprite note;

        public NoteScreen()
            : base("", "NoteScreen")
        {
            InitNote();
        }

        // Initialize sprite
        public void InitNote()
        {
            note = SpriteManager.AddSprite(@"Content\Grant-note2.jpg");
            note.ScaleX = 19;
            note.ScaleY = 17;
        }

        // Activate screen, when activiting sets when the note has been read see. 
        // to true and ends it.
        public override void Activity(bool firstTimeCalled)
        {
            // Enter ends the screen and records that the note has been read.
            if (InputManager.Keyboard.KeyPushed(Keys.Enter))
            {
                IsActivityFinished = true;
                GameSettings.noteRead = true;
            }
            // Always passes true, whatever value firstTimeCalled has.
            base.Activity(true);
        }

        // Destroy sprite.
        public override void Destroy()
        {
            // The note sprite was added in the constructor, so it is removed here.
            SpriteManager.RemoveSprite(note);
            base.Destroy();
        }

        
    }
}
