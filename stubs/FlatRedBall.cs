// Stand-in for the FlatRedBall engine's core (namespace FlatRedBall): not the real library. It
// keeps time, the managed sprites, shapes and camera, and prints one line for each thing a player
// would see or hear change.
using System;
using System.Collections.Generic;
using System.IO;
using FlatRedBall.Graphics;
using FlatRedBall.Graphics.Animation;
using FlatRedBall.Input;
using FlatRedBall.Instructions;
using FlatRedBall.Math;
using FlatRedBall.Math.Geometry;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FlatRedBall
{
    public static class FlatRedBallServices
    {
        public static Game Game { get; private set; }

        public static GraphicsOptions GraphicsOptions { get; private set; }

        /// <summary>
        /// Starts the engine afresh: time, input and every manager begin empty.
        /// </summary>
        public static void InitializeFlatRedBall(Game game, GraphicsDeviceManager graphics)
        {
            Game = game;
            GraphicsOptions = new GraphicsOptions();
            TimeManager.Reset();
            InputManager.Reset();
            SpriteManager.Reset();
            ShapeManager.Reset();
        }

        /// <summary>
        /// Advances time and the keyboard, then updates every managed object: due instructions,
        /// velocity, alpha and animation, and last the attached objects follow their parents.
        /// </summary>
        public static void Update(GameTime gameTime)
        {
            TimeManager.Update(gameTime);
            InputManager.Keyboard.Update();

            List<PositionedObject> managed = new List<PositionedObject>();
            managed.Add(SpriteManager.Camera);
            managed.AddRange(SpriteManager.Sprites);
            managed.AddRange(ShapeManager.Shapes);
            foreach (PositionedObject item in managed)
            {
                item.ExecuteInstructions(TimeManager.CurrentTime);
                item.TimedActivity(TimeManager.SecondDifference);
            }
            foreach (PositionedObject item in managed)
            {
                item.UpdateDependencies();
            }
        }

        public static void Draw() { }

        /// <summary>
        /// Shape files (.shcx) are read; textures and scenes are art that the stand-in neither
        /// draws nor reads.
        /// </summary>
        public static T Load<T>(string file)
        {
            object loaded;
            if (typeof(T) == typeof(ShapeCollection))
                loaded = ShapeCollection.FromFile(ContentPath(file));
            else if (typeof(T) == typeof(Scene))
                loaded = new Scene(file);
            else if (typeof(T) == typeof(Texture2D))
                loaded = new Texture2D();
            else
                throw new NotSupportedException("The stand-in loads no " + typeof(T).Name);
            return (T)loaded;
        }

        /// <summary>
        /// Maps a file named with backslashes, relative to the program's folder, onto this system.
        /// </summary>
        internal static string ContentPath(string file)
        {
            return Path.Combine(AppContext.BaseDirectory, file.Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Prints one line of what a player would see or hear change.
        /// </summary>
        internal static void Print(string what, string detail)
        {
            Console.Out.WriteLine(TimeManager.FrameNumber + " " + what + " " + detail);
        }
    }

    public static class TimeManager
    {
        public static double CurrentTime { get; private set; }

        public static float SecondDifference { get; private set; }

        internal static long FrameNumber { get; private set; }

        internal static void Reset()
        {
            CurrentTime = 0;
            SecondDifference = 0;
            FrameNumber = 0;
        }

        internal static void Update(GameTime gameTime)
        {
            FrameNumber++;
            CurrentTime = gameTime.TotalGameTime.TotalSeconds;
            SecondDifference = (float)gameTime.ElapsedGameTime.TotalSeconds;
        }
    }

    public class PositionedObject
    {
        private PositionedObject mParent;
        private float mRelativeX, mRelativeY, mRelativeZ;

        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
        public float XVelocity { get; set; }
        public float YVelocity { get; set; }

        public List<Instruction> Instructions { get; } = new List<Instruction>();

        /// <summary>
        /// From now on this object keeps its present offset from the parent.
        /// </summary>
        public void AttachTo(PositionedObject parent, bool changeRelative)
        {
            mParent = parent;
            if (changeRelative)
            {
                mRelativeX = X - parent.X;
                mRelativeY = Y - parent.Y;
                mRelativeZ = Z - parent.Z;
            }
        }

        public void Detach()
        {
            mParent = null;
        }

        internal PositionedObject TopParent
        {
            get { return mParent == null ? this : mParent.TopParent; }
        }

        /// <summary>
        /// Moves this object and, when it is attached, its top parent, so the offset is kept.
        /// </summary>
        internal void MoveBy(float x, float y)
        {
            if (mParent != null)
            {
                TopParent.X += x;
                TopParent.Y += y;
            }
            X += x;
            Y += y;
        }

        /// <summary>
        /// Runs the instructions whose time has come, earliest first; each leaves the list.
        /// </summary>
        internal void ExecuteInstructions(double currentTime)
        {
            while (true)
            {
                Instruction next = null;
                foreach (Instruction instruction in Instructions)
                {
                    if (instruction.TimeToExecute <= currentTime &&
                        (next == null || instruction.TimeToExecute < next.TimeToExecute))
                        next = instruction;
                }
                if (next == null)
                    return;
                Instructions.Remove(next);
                next.Execute();
            }
        }

        internal virtual void TimedActivity(float secondDifference)
        {
            X += XVelocity * secondDifference;
            Y += YVelocity * secondDifference;
        }

        internal void UpdateDependencies()
        {
            if (mParent == null)
                return;
            mParent.UpdateDependencies();
            X = mParent.X + mRelativeX;
            Y = mParent.Y + mRelativeY;
            Z = mParent.Z + mRelativeZ;
        }
    }

    public class Sprite : PositionedObject
    {
        private int mFrameIndex;
        private double mTimeInFrame;
        private float mAlpha = 1;

        public float ScaleX { get; set; } = 1;
        public float ScaleY { get; set; } = 1;
        public bool Visible { get; set; } = true;
        public float AlphaRate { get; set; }
        public bool Animate { get; set; }
        public Texture2D Texture { get; set; }
        public AnimationChainList AnimationChains { get; internal set; }
        public AnimationChain CurrentChain { get; private set; }

        /// <summary>
        /// True only in the update in which the current chain wrapped back to its first frame.
        /// </summary>
        public bool JustCycled { get; private set; }

        public float Alpha
        {
            get { return mAlpha; }
            set { mAlpha = System.Math.Min(1, System.Math.Max(0, value)); }
        }

        /// <summary>
        /// Makes the chain current from its first frame.
        /// </summary>
        public void SetAnimationChain(AnimationChain chain)
        {
            CurrentChain = chain;
            mFrameIndex = 0;
            mTimeInFrame = 0;
        }

        /// <summary>
        /// Attaches the shape to the sprite where the sprite is, so it follows the sprite.
        /// </summary>
        public void SetCollision(AxisAlignedRectangle shape)
        {
            shape.X = X;
            shape.Y = Y;
            shape.Z = Z;
            shape.AttachTo(this, true);
        }

        internal override void TimedActivity(float secondDifference)
        {
            base.TimedActivity(secondDifference);
            Alpha += AlphaRate * secondDifference;

            JustCycled = false;
            if (!Animate || CurrentChain == null || CurrentChain.Count == 0)
                return;
            mTimeInFrame += secondDifference;
            while (mTimeInFrame >= CurrentChain[mFrameIndex].FrameLength && CurrentChain[mFrameIndex].FrameLength > 0)
            {
                mTimeInFrame -= CurrentChain[mFrameIndex].FrameLength;
                mFrameIndex++;
                if (mFrameIndex == CurrentChain.Count)
                {
                    mFrameIndex = 0;
                    JustCycled = true;
                }
            }
        }
    }

    public static class SpriteManager
    {
        internal static List<Sprite> Sprites = new List<Sprite>();

        public static Camera Camera { get; private set; } = new Camera();

        internal static void Reset()
        {
            Sprites = new List<Sprite>();
            Camera = new Camera();
        }

        public static Sprite AddSprite(string textureFile)
        {
            Sprite sprite = new Sprite();
            sprite.Texture = FlatRedBallServices.Load<Texture2D>(textureFile);
            Sprites.Add(sprite);
            return sprite;
        }

        /// <summary>
        /// The list's first chain is current.
        /// </summary>
        public static Sprite AddSprite(AnimationChainList animationChains)
        {
            Sprite sprite = new Sprite();
            sprite.AnimationChains = animationChains;
            if (animationChains.Count > 0)
                sprite.SetAnimationChain(animationChains[0]);
            sprite.Animate = true;
            Sprites.Add(sprite);
            return sprite;
        }

        public static Sprite AddSprite(AnimationChain animationChain)
        {
            AnimationChainList animationChains = new AnimationChainList();
            animationChains.Add(animationChain);
            return AddSprite(animationChains);
        }

        public static void RemoveSprite(Sprite sprite)
        {
            Sprites.Remove(sprite);
        }

        public static void RemoveSpriteList(PositionedObjectList<Sprite> sprites)
        {
            foreach (Sprite sprite in sprites)
                RemoveSprite(sprite);
        }
    }

    /// <summary>
    /// Starts at (0, 0, 40), looking down Z with a 45 degree vertical view at 4:3.
    /// </summary>
    public class Camera : PositionedObject
    {
        internal Camera()
        {
            Z = 40;
        }

        public float RelativeYEdgeAt(float z)
        {
            return (float)((Z - z) * System.Math.Tan(System.Math.PI / 8));
        }

        public float RelativeXEdgeAt(float z)
        {
            return RelativeYEdgeAt(z) * 4 / 3;
        }
    }

    /// <summary>
    /// A scene file is art: it is named, not read. Adding it to the managers shows the screen.
    /// </summary>
    public class Scene
    {
        private readonly string mFile;

        internal Scene(string file)
        {
            mFile = file;
        }

        public void AddToManagers()
        {
            FlatRedBallServices.Print("scene", mFile);
        }

        public void RemoveFromManagers() { }
    }
}
