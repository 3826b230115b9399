/*
 * Loads a bitmap by name from an embedded resource set and can rescale it. A zero width or height
 * returns the stored bitmap itself. Otherwise the image is drawn, stretched to exactly the
 * requested size, onto a new 32-bit ARGB bitmap with bicubic interpolation, and that bitmap is
 * returned.
 */
namespace Altetro
{
    using System.Reflection;
    using System.Resources;
    using System.Drawing;

    public class Resource1
    {
        public Resource1() { }
        public static Bitmap GetImageFromResx(string nameOfFile, int desiredWidth, int desiredHeight)
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Resources.ResourceManager rm =
               new System.Resources.ResourceManager("Opcina.Properties.Resource1", assembly);
            Bitmap thisone = (Bitmap)rm.GetObject(nameOfFile);
            if (desiredHeight == 0 || desiredWidth == 0)
            {
                return thisone;
            }
            Bitmap img = new Bitmap(desiredWidth, desiredHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics graphic = Graphics.FromImage(img);
            graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphic.DrawImage(thisone, 0, 0, img.Width, img.Height);
            graphic.Dispose();
            return img;
        }
    }
}
