// Stand-in for XNA 3.1 (Microsoft.Xna.Framework): not the real library. The loop runs one frame
// of 1/60 s for each line of standard input; the line names the keys held down in that frame.
using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework
{
    public class Game : IDisposable
    {
        // One frame in ticks, 1/60 s rounded to the tick.
        private static readonly TimeSpan FrameLength = TimeSpan.FromTicks(166667);
        private bool mExiting;

        public void Run()
        {
            Initialize();
            long frame = 0;
            string line;
            while (!mExiting && (line = Console.In.ReadLine()) != null)
            {
                Input.Keyboard.Held = Input.Keyboard.Parse(line);
                frame++;
                GameTime gameTime = new GameTime(TimeSpan.FromTicks(FrameLength.Ticks * frame), FrameLength);
                Update(gameTime);
                Draw(gameTime);
            }
        }

        public void Exit()
        {
            mExiting = true;
        }

        protected virtual void Initialize() { }

        protected virtual void Update(GameTime gameTime) { }

        protected virtual void Draw(GameTime gameTime) { }

        public void Dispose() { }
    }

    public class GameTime
    {
        internal GameTime(TimeSpan totalGameTime, TimeSpan elapsedGameTime)
        {
            TotalGameTime = totalGameTime;
            ElapsedGameTime = elapsedGameTime;
        }

        public TimeSpan TotalGameTime { get; private set; }
        public TimeSpan ElapsedGameTime { get; private set; }
    }

    /// <summary>
    /// Keeps the sizes given; there is no display to change.
    /// </summary>
    public class GraphicsDeviceManager
    {
        public GraphicsDeviceManager(Game game) { }

        public int PreferredBackBufferWidth { get; set; }
        public int PreferredBackBufferHeight { get; set; }
    }
}

namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    /// The keys that the game names.
    /// </summary>
    public enum Keys
    {
        A, D, S, W, E, V, D1, D2, D9, Enter, Escape, Space, Left, Right, Up
    }

    /// <summary>
    /// The keys held in the current frame, as the loop read them from standard input.
    /// </summary>
    internal static class Keyboard
    {
        internal static HashSet<Keys> Held = new HashSet<Keys>();

        internal static HashSet<Keys> Parse(string line)
        {
            HashSet<Keys> keys = new HashSet<Keys>();
            foreach (string name in line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
            {
                Keys key;
                if (Enum.TryParse(name, false, out key) && Enum.IsDefined(typeof(Keys), key))
                    keys.Add(key);
                else
                    Console.Error.WriteLine("unknown key: " + name);
            }
            return keys;
        }
    }
}

namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// The stand-in draws nothing, so no texture file is read.
    /// </summary>
    public class Texture2D
    {
        internal Texture2D() { }
    }

    /// <summary>
    /// The stand-in draws nothing, so a colour holds no value.
    /// </summary>
    public struct Color
    {
        public static Color Red { get { return new Color(); } }
    }
}
