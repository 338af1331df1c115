using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace InnerDemons.Tests
{
    /// <summary>
    /// A key script: one line a frame, naming the keys held in it.
    /// </summary>
    class Script
    {
        private readonly StringBuilder mLines = new StringBuilder();

        public Script Hold(string keys, int frames)
        {
            for (int i = 0; i < frames; i++)
                mLines.Append(keys).Append('\n');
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
            return ToAbyss().Hold("Right", 10).Wait(2).Press("E").Wait(45).Press("Enter").Wait(4)
                .Hold("Left", 30).Press("E");
        }

        public override string ToString()
        {
            return mLines.ToString();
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
            try
            {
                Console.SetIn(new StringReader(script.ToString()));
                Console.SetOut(output);
                typeof(Game1).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            foreach (string line in output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries))
            {
                int space = line.IndexOf(' ');
                mLines.Add(new KeyValuePair<int, string>(int.Parse(line.Substring(0, space)), line.Substring(space + 1)));
            }
            Text = output.ToString();
        }

        public string Text { get; private set; }

        /// <summary>
        /// The frame of the first line that is printed after the given frame, -1 if none.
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
    }
}
