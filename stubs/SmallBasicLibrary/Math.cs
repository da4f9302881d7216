// Replacement of the Small Basic library for this program: arithmetic functions.
using System;

namespace Microsoft.SmallBasic.Library
{
    public static class Math
    {
        private static readonly Random random = new Random();

        public static Primitive Round(Primitive number) => System.Math.Round(number.Number);

        public static Primitive Remainder(Primitive dividend, Primitive divisor) => dividend.Number % divisor.Number;

        /// <summary>A whole number from 1 to maxNumber.</summary>
        public static Primitive GetRandomNumber(Primitive maxNumber)
        {
            int max = System.Math.Max(1, (int)maxNumber.Number);
            lock (random)
            {
                return random.Next(1, max + 1);
            }
        }
    }
}
