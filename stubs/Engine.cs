// Stand-in for FlatRedBall's animation, instructions, input, audio, text and display parts: not
// the real library. It plays and draws nothing; timing, input and instructions work for real.
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework.Input;

namespace FlatRedBall.Graphics.Animation
{
    public class AnimationFrame
    {
        public AnimationFrame(string textureName, float frameLength, string contentManagerName)
        {
            FrameLength = frameLength;
        }

        internal float FrameLength { get; private set; }
    }

    public class AnimationChain : List<AnimationFrame> { }

    public class AnimationChainList : List<AnimationChain> { }
}

namespace FlatRedBall.Instructions
{
    public abstract class Instruction
    {
        protected Instruction(double timeToExecute)
        {
            TimeToExecute = timeToExecute;
        }

        internal double TimeToExecute { get; private set; }

        internal abstract void Execute();
    }

    /// <summary>
    /// Sets the target's property or field at the given time.
    /// </summary>
    public class Instruction<T, V> : Instruction
    {
        private readonly T mTarget;
        private readonly string mMember;
        private readonly V mValue;

        public Instruction(T target, string member, V value, double timeToExecute) : base(timeToExecute)
        {
            mTarget = target;
            mMember = member;
            mValue = value;
        }

        internal override void Execute()
        {
            PropertyInfo property = typeof(T).GetProperty(mMember);
            if (property != null)
                property.SetValue(mTarget, mValue);
            else
                typeof(T).GetField(mMember).SetValue(mTarget, mValue);
        }
    }

    /// <summary>
    /// Calls the target's method, private ones too, at the given time.
    /// </summary>
    public class MethodInstruction<T> : Instruction
    {
        private readonly T mTarget;
        private readonly string mMethod;
        private readonly object[] mArguments;

        public MethodInstruction(T target, string method, object[] arguments, double timeToExecute) : base(timeToExecute)
        {
            mTarget = target;
            mMethod = method;
            mArguments = arguments;
        }

        internal override void Execute()
        {
            typeof(T).GetMethod(mMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Invoke(mTarget, mArguments);
        }
    }
}

namespace FlatRedBall.Input
{
    public class Keyboard
    {
        private HashSet<Keys> mDown = new HashSet<Keys>();
        private HashSet<Keys> mLastDown = new HashSet<Keys>();

        internal void Update()
        {
            mLastDown = mDown;
            mDown = Microsoft.Xna.Framework.Input.Keyboard.Held;
        }

        public bool KeyDown(Keys key)
        {
            return mDown.Contains(key);
        }

        /// <summary>
        /// True only in the frame in which the key goes down.
        /// </summary>
        public bool KeyPushed(Keys key)
        {
            return mDown.Contains(key) && !mLastDown.Contains(key);
        }
    }

    public static class InputManager
    {
        public static Keyboard Keyboard { get; private set; } = new Keyboard();

        internal static void Reset()
        {
            Keyboard = new Keyboard();
        }
    }
}

namespace FlatRedBall.Audio
{
    /// <summary>
    /// With no sound data a sound has no length: it plays from Play() until the next frame's
    /// update or Stop().
    /// </summary>
    public class Sound
    {
        private readonly string mCue;
        private bool mPlayed;
        private bool mPlaying;
        private long mFramePlayed;

        internal Sound(string cue)
        {
            mCue = cue;
        }

        public bool IsPlaying
        {
            get { return mPlaying && mFramePlayed == TimeManager.FrameNumber; }
        }

        public void Play()
        {
            if (!mPlayed)
                FlatRedBallServices.Print("sound", mCue);
            mPlayed = true;
            mPlaying = true;
            mFramePlayed = TimeManager.FrameNumber;
        }

        public void Stop()
        {
            mPlaying = false;
        }
    }

    public static class AudioManager
    {
        /// <summary>
        /// The audio banks are art that the stand-in does not play, so no file is read.
        /// </summary>
        public static void Initialize(string settingsFile, string waveBankFile, string soundBankFile) { }

        public static Sound GetSound(string cue)
        {
            return new Sound(cue);
        }
    }
}

namespace FlatRedBall.Graphics
{
    public enum ColorOperation
    {
        Add
    }

    public class Text : PositionedObject
    {
        private string mDisplayText = "";

        internal bool Shown { get; set; }

        public float Scale { get; set; }
        public float Spacing { get; set; }
        public float Red { get; set; }
        public float Green { get; set; }
        public float Blue { get; set; }
        public ColorOperation ColorOperation { get; set; }

        public string DisplayText
        {
            get { return mDisplayText; }
            set
            {
                if (Shown && value != mDisplayText)
                    FlatRedBallServices.Print("text", value);
                mDisplayText = value;
            }
        }
    }

    public static class TextManager
    {
        public static Text AddText(string displayText)
        {
            Text text = new Text();
            text.Shown = true;
            text.DisplayText = displayText;
            return text;
        }

        public static void RemoveText(Text text)
        {
            text.Shown = false;
        }
    }

    /// <summary>
    /// There is no display to change.
    /// </summary>
    public class GraphicsOptions
    {
        public void SetFullScreen(int resolutionWidth, int resolutionHeight) { }
    }
}

namespace FlatRedBall.Gui
{
    public class Cursor { }

    public class GuiManager { }
}
