// Replacement of the Small Basic library for this program: the text window is the terminal.
using System;

namespace Microsoft.SmallBasic.Library
{
    public static class TextWindow
    {
        /// <summary>A terminal has no window to move: the position has no effect.</summary>
        public static Primitive Top
        {
            set { }
        }

        /// <summary>A terminal has no window to move: the position has no effect.</summary>
        public static Primitive Left
        {
            set { }
        }

        public static Primitive ForegroundColor
        {
            set
            {
                ConsoleColor color;
                if (!Console.IsOutputRedirected && Enum.TryParse(value.ToString(), true, out color))
                {
                    Console.ForegroundColor = color;
                }
            }
        }

        public static Primitive CursorTop
        {
            set
            {
                if (!Console.IsOutputRedirected)
                {
                    Console.CursorTop = (int)value.Number;
                }
            }
        }

        public static Primitive CursorLeft
        {
            set
            {
                if (!Console.IsOutputRedirected)
                {
                    Console.CursorLeft = (int)value.Number;
                }
            }
        }

        /// <summary>The terminal is always there: nothing to show.</summary>
        public static void Show()
        {
        }

        /// <summary>The terminal stays: nothing to hide.</summary>
        public static void Hide()
        {
        }

        public static void Clear()
        {
            if (!Console.IsOutputRedirected)
            {
                Console.Clear();
            }
        }

        public static void Write(Primitive text) => Console.Out.Write(text.ToString());

        public static void WriteLine(Primitive text) => Console.Out.WriteLine(text.ToString());

        /// <summary>Reads a line. The end of input means the text window was closed: the program ends.</summary>
        public static Primitive Read()
        {
            Console.Out.Flush();
            string line = Console.In.ReadLine();
            if (line == null)
            {
                Program.End();
            }
            return line;
        }

        /// <summary>Reads a line as a number; text that is no number reads as 0.</summary>
        public static Primitive ReadNumber() => Read().Number;
    }
}
