// Replacement of the Small Basic library for this program: the start of a program.
namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        /// <summary>Nothing to prepare: the graphics window starts on its first use.</summary>
        public static void BeginProgram()
        {
        }
    }
}
