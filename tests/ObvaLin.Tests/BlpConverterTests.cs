/*
 * Tests BlpConverter.GetImageFromBlpFile by wrapping JPEG data built in memory into a minimal BLP1
 * stream and comparing the decoded bitmap with the pixel pattern of Source, within a tolerance.
 * Two tests decode a normal three-channel JPEG and a four-component one written as B,G,R,A bytes.
 * The other two check the error for bytes that are not JPEG and for a null stream.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using BitMiracle.LibJpeg.Classic;
using Obmevia.BlpConvert;
using Xunit;

namespace ObvaLin.Tests
{
	public class BlpConverterTests
	{
		const int W = 32, H = 24;

		/// <summary>
		/// FromArgb with four ints takes alpha first. So alpha falls from 255 to 131 across the 32
		/// columns, red is 8x (0 to 248), green is 10y (0 to 230) and blue stays 128.
		/// </summary>
		static Color Source(int x, int y)
		{
			return Color.FromArgb(255 - x * 4, x * 8, y * 10, 128);
		}

		// BLP1, compression 0: header, 16 mip offsets and lengths, shared JPEG header, mip 0
		static Stream Blp(byte[] jpeg)
		{
			// Scans from offset 2, past the start-of-image marker, for the first FF DA (start of
			// scan). The bytes before it become the shared JPEG header and the rest become mip 0.
			int sos = 2;
			while (jpeg[sos] != 0xFF || jpeg[sos + 1] != 0xDA)
				sos++;
			MemoryStream ms = new MemoryStream();
			BinaryWriter w = new BinaryWriter(ms);
			w.Write(Encoding.ASCII.GetBytes("BLP1"));
			// Six ints follow the magic, the first being compression 0; with the magic they take
			// 28 bytes.
			foreach (int v in new int[] { 0, 8, W, H, 4, 1 })
				w.Write(v);
			// Mip 0's offset is 28 bytes, plus 128 for the 16 offsets and 16 lengths, plus 4 for
			// the header-size int, giving 160, then the sos header bytes. For example, sos 600
			// puts mip 0 at 760.
			for (int i = 0; i < 16; i++)
				w.Write(i == 0 ? 160 + sos : 0);
			// Mip 0 runs from the FF DA marker to the end of the JPEG, so its length is the total
			// minus the header part.
			for (int i = 0; i < 16; i++)
				w.Write(i == 0 ? jpeg.Length - sos : 0);
			w.Write(sos);
			w.Write(jpeg);
			ms.Position = 0;
			return ms;
		}

		/// <summary>
		/// Checks the size and each pixel's R, G and B against Source. Alpha is never compared, so
		/// the alpha that Source varies does not matter here.
		/// </summary>
		static void AssertClose(Bitmap bmp, int tolerance)
		{
			Assert.Equal(new Size(W, H), bmp.Size);
			for (int y = 0; y < H; y++)
				for (int x = 0; x < W; x++)
				{
					Color e = Source(x, y), a = bmp.GetPixel(x, y);
					Assert.True(Math.Abs(e.R - a.R) <= tolerance && Math.Abs(e.G - a.G) <= tolerance && Math.Abs(e.B - a.B) <= tolerance,
						string.Format("({0},{1}): {2} != {3}", x, y, a, e));
				}
		}

		[Fact]
		public void YCbCrJpegBecomesBitmap()
		{
			MemoryStream jpeg = new MemoryStream();
			using (Bitmap src = new Bitmap(W, H, PixelFormat.Format24bppRgb))
			{
				for (int y = 0; y < H; y++)
					for (int x = 0; x < W; x++)
						src.SetPixel(x, y, Color.FromArgb(255, Source(x, y)));
				// JPEG encoding is lossy and converts to YCbCr, so the check allows 24 per
				// channel.
				src.Save(jpeg, ImageFormat.Jpeg);
			}
			using (Bitmap bmp = BlpConverter.GetImageFromBlpFile(Blp(jpeg.ToArray())))
				AssertClose(bmp, 24);
		}

		[Fact]
		public void FourRawChannelsAreBgra()
		{
			// as in the game's icons: four components B,G,R,A, no Adobe marker, no colour transform
			MemoryStream jpeg = new MemoryStream();
			// With four input components in the CMYK color space and no Adobe marker, libjpeg
			// stores the four bytes without a colour transform. This matches the raw B,G,R,A
			// layout, and together with quality 95 it allows the tighter tolerance of 8.
			jpeg_compress_struct c = new jpeg_compress_struct(new jpeg_error_mgr());
			c.Image_width = W;
			c.Image_height = H;
			c.Input_components = 4;
			c.In_color_space = J_COLOR_SPACE.JCS_CMYK;
			c.jpeg_set_defaults();
			c.jpeg_set_quality(95, true);
			c.Write_Adobe_marker = false;
			c.jpeg_stdio_dest(jpeg);
			c.jpeg_start_compress(true);
			for (int y = 0; y < H; y++)
			{
				byte[] row = new byte[W * 4];
				for (int x = 0; x < W; x++)
				{
					Color p = Source(x, y);
					row[x * 4] = p.B;
					row[x * 4 + 1] = p.G;
					row[x * 4 + 2] = p.R;
					row[x * 4 + 3] = p.A;
				}
				c.jpeg_write_scanlines(new byte[][] { row }, 1);
			}
			c.jpeg_finish_compress();
			using (Bitmap bmp = BlpConverter.GetImageFromBlpFile(Blp(jpeg.ToArray())))
				AssertClose(bmp, 8);
		}

		[Fact]
		public void BadJpegThrowsWithIjlMessage()
		{
			// These bytes are not JPEG but hold FF DA at offset 2, so Blp can still split them.
			// The converter's message must then carry the IJL error name.
			byte[] notJpeg = { 0x47, 0x49, 0xFF, 0xDA, 0, 0, 0, 0 };
			BlpConverterException ex = Assert.Throws<BlpConverterException>(() => BlpConverter.GetImageFromBlpFile(Blp(notJpeg)));
			Assert.Contains("IJL_ERR_NOT_JPEG: Not a JPEG image", ex.Message);
		}

		[Fact]
		public void NullStreamNamesTheParameter()
		{
			// The ArgumentNullException must name the parameter blpStream.
			Assert.Equal("blpStream", Assert.Throws<ArgumentNullException>(() => BlpConverter.GetImageFromBlpFile(null)).ParamName);
		}
	}
}
