// Replacement of the Small Basic library for this program: the date and time now.
using System;

namespace Microsoft.SmallBasic.Library
{
    public static class Clock
    {
        public static Primitive Day => DateTime.Now.Day;

        public static Primitive Month => DateTime.Now.Month;

        public static Primitive Year => DateTime.Now.Year;

        public static Primitive Time => DateTime.Now.ToString("HH:mm:ss");
    }
}
