/*
 * Checks that a two-image icon survives IconFormat's save and load. It builds red 16- and 32-pixel
 * images, each with a transparent corner pixel, and saves them. It then loads and saves again,
 * requires the second save to match the first byte for byte, and inspects the reloaded 32-pixel
 * image.
 */
using System.Drawing;
using System.Drawing.IconLib;
using System.Drawing.IconLib.EncodingFormats;
using System.IO;
using Xunit;

namespace ObvaLin.Tests
{
	public class IconLibTests
	{
		[Fact]
		public void MultiImageIconIsLoadedSavedAndLoadedAgain()
		{
			SingleIcon icon = new SingleIcon("app");
			foreach (int size in new[] { 16, 32 })
			{
				using (Bitmap bitmap = new Bitmap(size, size))
				{
					using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(Color.Red);
					// The transparent corner is what the final alpha check at (0, 0) looks for,
					// after two save cycles.
					bitmap.SetPixel(0, 0, Color.Transparent);
					IconImage image = new IconImage();
					image.Set(bitmap, null, Color.Empty);
					icon.Add(image);
				}
			}
			IconFormat format = new IconFormat();
			MemoryStream file = new MemoryStream();
			format.Save(new MultiIcon(icon), file);

			MultiIcon loaded = format.Load(new MemoryStream(file.ToArray()));
			MemoryStream again = new MemoryStream();
			format.Save(loaded, again);
			Assert.Equal(file.ToArray(), again.ToArray());

			SingleIcon images = Assert.Single(format.Load(again));
			Assert.Equal(2, images.Count);
			using (Bitmap bitmap = images[1].Encoder.Icon.ToBitmap())
			{
				Assert.Equal(32, bitmap.Width);
				Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(5, 5).ToArgb());
				Assert.Equal(0, bitmap.GetPixel(0, 0).A);
			}
		}
	}
}
