/*
 * Shows an image file as a PictureBox's background. An image larger than the box in either
 * dimension is zoomed to fit, and a smaller one is centered. A null box or an empty path does
 * nothing, and a path with no file clears the background.
 */
using WorkLibrary.Images;
using System.IO;
using System.Windows.Forms;

namespace WorkLibrary.Controls
{
    /// <summary>PictureBox.</summary>
    public class PictureBoxWork
    {
        /// <summary>Set the image for PictureBox.</summary>
        public static void SetImage(PictureBox pb, string image)
        {
            if (pb == null || string.IsNullOrEmpty(image)) return;
            if(File.Exists(image))
            {
                System.Drawing.Image img = ImageWork.FromFile(image);
                // The layout is chosen by size. For example, an 800×600 image in a 400×300 box
                // gets Zoom, while a 100×100 image in the same box gets Center.
                if (img.Height > pb.Height || img.Width > pb.Width)
                    pb.BackgroundImageLayout = ImageLayout.Zoom;
                else
                    pb.BackgroundImageLayout = ImageLayout.Center;
                // The earlier background image is released once it is replaced.
                System.Drawing.Image old = pb.BackgroundImage;
                pb.BackgroundImage = img;
                old?.Dispose();
                
            }
            else
                pb.BackgroundImage = null;
        }
    }
}
