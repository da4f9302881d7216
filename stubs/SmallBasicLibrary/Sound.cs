// Replacement of the Small Basic library for this program: a plain stand-in for the sound device,
// which this machine has none of; the sounds are not played.
namespace Microsoft.SmallBasic.Library
{
    public static class Sound
    {
        public static void PlayBellRing()
        {
        }

        public static void PlayClick()
        {
        }
    }
}
