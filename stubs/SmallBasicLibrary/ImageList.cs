// Replacement of the Small Basic library for this program: images loaded from files, by name.
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Microsoft.SmallBasic.Library
{
    public static class ImageList
    {
        private static readonly Dictionary<string, Image> images = new Dictionary<string, Image>();

        /// <summary>Loads an image file (a backslash counts as a folder separator) and returns its name.</summary>
        public static Primitive LoadImage(Primitive fileName)
        {
            string path = fileName.ToString().Replace('\\', Path.DirectorySeparatorChar);
            lock (images)
            {
                string name = "ImageList" + (images.Count + 1);
                images[name] = Image.FromFile(path);
                return name;
            }
        }

        public static Primitive GetWidthOfImage(Primitive imageName) => Get(imageName)?.Width ?? 0;

        public static Primitive GetHeightOfImage(Primitive imageName) => Get(imageName)?.Height ?? 0;

        internal static Image Get(Primitive imageName)
        {
            Image image;
            lock (images)
            {
                images.TryGetValue(imageName.ToString(), out image);
            }
            return image;
        }
    }
}
