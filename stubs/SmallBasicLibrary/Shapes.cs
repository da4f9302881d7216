// Replacement of the Small Basic library for this program: only named in a using alias, so empty.
namespace Microsoft.SmallBasic.Library
{
    public static class Shapes
    {
    }
}
