using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using InnerDemons.Screens;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace InnerDemons.Tests
{
    /// <summary>
    /// A key script: one line a frame, naming the keys held in it, with checks that run between
    /// frames.
    /// </summary>
    class Script
    {
        private readonly List<string> mLines = new List<string>();
        private readonly Dictionary<int, List<Action>> mChecks = new Dictionary<int, List<Action>>();

        public int Count { get { return mLines.Count; } }

        public Script Hold(string keys, int frames)
        {
            for (int i = 0; i < frames; i++)
                mLines.Add(keys);
            return this;
        }

        /// <summary>
        /// Presses the keys for one frame, then releases them for one.
        /// </summary>
        public Script Press(string keys)
        {
            return Hold(keys, 1).Wait(1);
        }

        public Script Wait(int frames)
        {
            return Hold("", frames);
        }

        /// <summary>
        /// Runs the check once every frame so far has been played.
        /// </summary>
        public Script Then(Action check)
        {
            if (!mChecks.ContainsKey(mLines.Count))
                mChecks[mLines.Count] = new List<Action>();
            mChecks[mLines.Count].Add(check);
            return this;
        }

        /// <summary>
        /// Waits on, running the check at each of the given frames counted from here.
        /// </summary>
        public Script CheckAt(int[] frames, Action<int> check)
        {
            int start = Count;
            foreach (int frame in frames)
                Wait(start + frame - Count).Then(() => check(frame));
            return this;
        }

        /// <summary>
        /// Running right: Up, then V two frames later, then on for the given frames.
        /// </summary>
        public Script DoubleJump(int thenRun)
        {
            return Hold("Right Up", 1).Hold("Right", 1).Hold("Right V", 1).Hold("Right", thenRun);
        }

        /// <summary>
        /// From the start through the splash, the title and the controls into the Abyss.
        /// </summary>
        public static Script ToAbyss()
        {
            return new Script().Wait(70).Press("Enter").Press("Enter").Wait(2);
        }

        /// <summary>
        /// The first visit to the Abyss: to the note, read it, then out through the exit.
        /// </summary>
        public static Script ToElevator()
        {
            return ToAbyss().Hold("Right", 10).Wait(2).Hold("E", 1).Wait(45).Press("Enter").Wait(4)
                .Hold("Left", 30).Press("E");
        }

        /// <summary>
        /// From the elevator's first button, three to the right and Enter: the fire level.
        /// </summary>
        public static Script ToFireLevel()
        {
            return ToElevator().Press("Right").Press("Right").Press("Right").Press("Enter");
        }

        /// <summary>
        /// Through the fire level from its start: over the burning floor and the first two
        /// enemies, over the three vats, down the ramp, over the last two enemies.
        /// </summary>
        public static Script AcrossTheFireLevel()
        {
            return ToFireLevel().Hold("Right", 168).DoubleJump(45).DoubleJump(45).DoubleJump(67)
                .Hold("Right Up", 1).Hold("Right", 31).Hold("Right Up", 1).Hold("Right", 31).Hold("Right Up", 1)
                .Hold("Right", 178).DoubleJump(0).Hold("Right", 75).DoubleJump(0);
        }

        /// <summary>
        /// Across the fire level to the boss door and through it.
        /// </summary>
        public static Script ToBoss()
        {
            return AcrossTheFireLevel().Hold("Right", 160).Press("E");
        }

        /// <summary>
        /// In the boss room: walk to just short of the boss and swing; he moves to the left ledge.
        /// </summary>
        public Script HitTheBossFromTheFloor()
        {
            return Wait(5).Hold("Right", 55).Wait(2).Press("Space").Wait(44);
        }

        /// <summary>
        /// After the first hit: D9 empties the boss bar; a jump onto the left ledge, a turn to face
        /// the boss and a swing kill him; then the fade to the Abyss.
        /// </summary>
        public Script KillTheBossOnTheLeftLedge()
        {
            return Hold("D9", 5).Press("Up").Wait(29).Press("Left").Press("Space").Wait(260);
        }

        /// <summary>
        /// In the fire level, D1 empties the hero's health four times: three restarts, then game
        /// over.
        /// </summary>
        public static Script ToGameOver()
        {
            Script script = ToFireLevel();
            for (int death = 0; death < 4; death++)
                script.Hold("D1", 10).Wait(200);
            return script;
        }

        internal TextReader Reader()
        {
            return new ScriptReader(this);
        }

        private class ScriptReader : TextReader
        {
            private readonly Script mScript;

            public ScriptReader(Script script)
            {
                mScript = script;
            }

            public int LinesRead { get; private set; }

            public override string ReadLine()
            {
                List<Action> checks;
                if (mScript.mChecks.TryGetValue(LinesRead, out checks))
                {
                    mScript.mChecks.Remove(LinesRead);
                    foreach (Action check in checks)
                        check();
                }
                if (LinesRead == mScript.mLines.Count)
                    return null;
                return mScript.mLines[LinesRead++];
            }
        }

        /// <summary>
        /// How many lines the game read.
        /// </summary>
        internal static int LinesRead(TextReader reader)
        {
            return ((ScriptReader)reader).LinesRead;
        }
    }

    /// <summary>
    /// What the game printed when it was played from Program.Main with a key script.
    /// </summary>
    class Played
    {
        private readonly List<KeyValuePair<int, string>> mLines = new List<KeyValuePair<int, string>>();

        public Played(Script script)
        {
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            StringWriter output = new StringWriter();
            TextReader input = script.Reader();
            try
            {
                Console.SetIn(input);
                Console.SetOut(output);
                typeof(Game1).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            LinesRead = Script.LinesRead(input);
            foreach (string line in output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries))
            {
                int space = line.IndexOf(' ');
                mLines.Add(new KeyValuePair<int, string>(int.Parse(line.Substring(0, space)), line.Substring(space + 1)));
            }
        }

        public int LinesRead { get; private set; }

        /// <summary>
        /// The frame of the first such line printed after the given frame, -1 if none.
        /// </summary>
        public int Frame(string line, int after = 0)
        {
            foreach (KeyValuePair<int, string> printed in mLines)
            {
                if (printed.Key > after && printed.Value == line)
                    return printed.Key;
            }
            return -1;
        }

        public int Count(string line, int after = 0)
        {
            int count = 0;
            foreach (KeyValuePair<int, string> printed in mLines)
            {
                if (printed.Key > after && printed.Value == line)
                    count++;
            }
            return count;
        }

        public static string Scene(string name)
        {
            return "scene Content\\Screens\\" + name + ".scnx";
        }

        /// <summary>
        /// A private field of the screen being shown.
        /// </summary>
        public static T OfScreen<T>(string field)
        {
            object screen = typeof(ScreenManager).GetField("mCurrentScreen", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return (T)screen.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
        }
    }
}
