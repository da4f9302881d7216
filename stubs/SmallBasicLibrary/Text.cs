// Replacement of the Small Basic library for this program: text functions.
namespace Microsoft.SmallBasic.Library
{
    public static class Text
    {
        public static Primitive GetCharacter(Primitive characterCode) => ((char)(int)characterCode.Number).ToString();

        public static Primitive ConvertToUpperCase(Primitive text) => text.ToString().ToUpperInvariant();

        /// <summary>The part of the text from the 1-based start, at most length characters.</summary>
        public static Primitive GetSubText(Primitive text, Primitive start, Primitive length)
        {
            string value = text.ToString();
            int from = (int)start.Number - 1;
            if (from < 0 || from >= value.Length || length.Number < 1)
            {
                return "";
            }
            return value.Substring(from, System.Math.Min((int)length.Number, value.Length - from));
        }
    }
}
