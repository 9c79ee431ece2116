// The original artwork of the main window is missing: these are blank placeholders
// (small transparent bitmaps made in code) for the five images the designer reads.
using System.Drawing;
using System.Drawing.Imaging;

namespace A.Properties
{
	internal static class Resources
	{
		private static Bitmap background, stop, log, information, update;

		internal static Bitmap Background { get { return background ?? (background = Blank(16, 16)); } }

		internal static Bitmap Stop { get { return stop ?? (stop = Blank(16, 16)); } }

		internal static Bitmap Log { get { return log ?? (log = Blank(16, 16)); } }

		internal static Bitmap Information { get { return information ?? (information = Blank(16, 16)); } }

		internal static Bitmap Update { get { return update ?? (update = Blank(16, 16)); } }

		private static Bitmap Blank(int width, int height)
		{
			// A new 32bpp ARGB bitmap starts with every pixel transparent.
			return new Bitmap(width, height, PixelFormat.Format32bppArgb);
		}
	}
}
