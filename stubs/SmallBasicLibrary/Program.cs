// Replacement of the Small Basic library for this program: the running program itself.
using System;
using System.Threading;

namespace Microsoft.SmallBasic.Library
{
    public static class Program
    {
        /// <summary>The folder that holds the program and its files.</summary>
        public static Primitive Directory => AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');

        public static void Delay(Primitive milliseconds) => Thread.Sleep((int)milliseconds.Number);

        /// <summary>Closes the window and ends the process.</summary>
        public static void End() => Environment.Exit(0);
    }
}
