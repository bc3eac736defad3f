/*
 * Loads an image from a file path, returning null for an empty or missing path instead of
 * throwing.
 */
using System.Drawing;
using System.IO;

namespace WorkLibrary.Images
{
    public class ImageWork
    {
        public static Image FromFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return null;
            }
            // The bytes are copied into memory first, so the image does not keep the file open.
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(fileName)));
        }
    }
}
