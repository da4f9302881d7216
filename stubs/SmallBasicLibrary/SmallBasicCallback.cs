// Replacement of the Small Basic library for this program: the handler type of its events.
namespace Microsoft.SmallBasic.Library
{
    public delegate void SmallBasicCallback();
}
