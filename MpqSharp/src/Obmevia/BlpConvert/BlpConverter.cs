using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Security;
using Obmevia.BlpConvert.Ijl15;

namespace Obmevia.BlpConvert
{
	public static unsafe class BlpConverter
	{
		public static System.Drawing.Bitmap GetImageFromBlpFile(Stream blpStream)
		{
			if (blpStream == null)
				throw new ArgumentNullException("blpStream", "blpStream should not be null");
			BinaryReader reader = new BinaryReader(blpStream);
			int fileSignature = reader.ReadInt32();
			int fileType = reader.ReadInt32(); //idk,0 for jpeg, 1 for palette
			int flags = reader.ReadInt32();
			int width = reader.ReadInt32();
			int height = reader.ReadInt32();
			int pictureType = reader.ReadInt32();
			int pictureSubType = reader.ReadInt32();

			int[] mipMapOffsets = new int[16];
			int[] mipMapLengths = new int[16];
			for (int i = 0; i < 16; i++) mipMapOffsets[i] = reader.ReadInt32();
			for (int i = 0; i < 16; i++) mipMapLengths[i] = reader.ReadInt32();

			if (fileType == 0)
			{
				int jpegHeaderLength = reader.ReadInt32();
				while (reader.ReadByte() == 0) ;
				reader.BaseStream.Position -= 1;
				MemoryStream jpegStream = new MemoryStream();
				byte[] jpegHeader = reader.ReadBytes(jpegHeaderLength);
				jpegStream.Write(jpegHeader, 0, jpegHeader.Length);
				reader.BaseStream.Position = mipMapOffsets[0];
				byte[] jpegData = reader.ReadBytes(mipMapLengths[0]);
				jpegStream.Write(jpegData, 0, jpegData.Length);

				Stream bmpStream = TransformBlpJpegColorSpace(jpegStream.ToArray());
				return new System.Drawing.Bitmap(bmpStream);
			}
			else
			{
				return null;
			}
		}

		/// <remarks>
		/// BLP file JPEG data have different color space than in normal JPEG files.
		/// We should transform it to BMP since we can only load JPEG images with YCbCr color space
		/// </remarks>
		private static Stream TransformBlpJpegColorSpace(byte[] jpgData)
		{
			if (jpgData == null)
				throw new ArgumentNullException("jpgData", "jpgData should not be null");
			int width;
			int height;
			int channels;
			byte[] data = GetDibDataFromJpegFileData(jpgData, out width, out height, out channels);
			MemoryStream ms = new MemoryStream();
			int padWidth = NativeMethods.IJL_DIB_PAD_BYTES(width, channels);
			int realWidth = width * channels;
			int arrangeWidth = realWidth + padWidth;
			int dataLenth = arrangeWidth * height;
			BITMAPFILEHEADER hdr; hdr = new BITMAPFILEHEADER();
			BITMAPINFOHEADER infoHdr; infoHdr = new BITMAPINFOHEADER();
			int lengthOfEntire = dataLenth + Marshal.SizeOf(hdr) + Marshal.SizeOf(infoHdr);
			hdr.bfType = BitConverter.ToUInt16(new byte[2] { (byte)'B', (byte)'M' }, 0);
			hdr.bfSize = (uint)lengthOfEntire;
			hdr.bfReserved1 = 0;
			hdr.bfReserved2 = 0;
			hdr.bfOffBits = (uint)(Marshal.SizeOf(hdr) + Marshal.SizeOf(infoHdr));
			infoHdr.Init();
			infoHdr.biWidth = width;
			infoHdr.biHeight = -height;//neg so its top to down
			infoHdr.biCompression = NativeMethods.BI_RGB;
			infoHdr.biPlanes = 1;
			switch (channels)//normally,the IJL should only output 24bit and 32bit DIBs
			{
				case 3:
					infoHdr.biBitCount = 24;
					break;
				case 4:
					infoHdr.biBitCount = 32;
					break;
				default:
					return ms;
			}
			infoHdr.biCompression = NativeMethods.BI_RGB;
			infoHdr.biSizeImage = (uint)(dataLenth);
			infoHdr.biXPelsPerMeter = 0;
			infoHdr.biYPelsPerMeter = 0;
			infoHdr.biClrUsed = 0;
			infoHdr.biClrImportant = 0;
			//write the stuff
			byte* ptr = (byte*)&hdr;
			for (int i = 0; i < Marshal.SizeOf(hdr); i++) ms.WriteByte(ptr[i]);
			ptr = (byte*)(&infoHdr);
			for (int i = 0; i < Marshal.SizeOf(infoHdr); i++) ms.WriteByte(ptr[i]);
			ms.Write(data, 0, dataLenth);
			ms.Position = 0;
			return ms;
		}

		/// <summary>
		/// Get image data from a JPEG file using IJL library
		/// IJL won't respect any original color space other than 3 channel YCbCr
		/// </summary>
		private static byte[] GetDibDataFromJpegFileData(byte[] jpgData, out int dibWidth, out int dibHeight, out int dibChannels)
		{
			if (jpgData == null)
				throw new ArgumentNullException("jpgData", "jpgData should not be null.");
			dibWidth = 0;
			dibHeight = 0;
			dibChannels = 0;
			JPEG_CORE_PROPERTIES jcp = new JPEG_CORE_PROPERTIES();
			byte[] dibData = null;
			IJLERR error = NativeMethods.ijlInit(ref jcp);
			if (error != IJLERR.IJL_OK)
				throw new BlpConverterException(error);
			fixed (byte* jpgHandle = jpgData)
				try
				{
					//read header data
					jcp.JPGBytes = new IntPtr(jpgHandle);
					jcp.JPGSizeBytes = jpgData.Length;
					error = NativeMethods.ijlRead(ref jcp, IJLIOTYPE.IJL_JBUFF_READPARAMS);

					//check the color space
					if (error != IJLERR.IJL_OK)
						throw new BlpConverterException(error);
					switch (jcp.JPGChannels)
					{
						case 1:	//greyscale 1 channel
							jcp.JPGColor = IJL_COLOR.IJL_G;
							jcp.DIBChannels = 3;
							jcp.DIBColor = IJL_COLOR.IJL_BGR;
							break;

						case 3:
							jcp.JPGColor = IJL_COLOR.IJL_YCBCR; //all blp jpeg files we have seen is YCbCr with 3 channels
							jcp.DIBChannels = 3;
							jcp.DIBColor = IJL_COLOR.IJL_BGR;//we like BGR in windows DIB
							break;

						default:
						case 2://this won't appear
						case 4://BLP files don't support CMYK
							jcp.DIBColor = IJL_COLOR.IJL_OTHER;
							jcp.JPGColor = IJL_COLOR.IJL_OTHER;
							jcp.DIBChannels = jcp.JPGChannels; //we hope this will work
							break;
					}
					if (jcp.JPGWidth <= 0 || jcp.JPGHeight <= 0 || jcp.DIBChannels <= 0)
						throw new BlpConverterException("Invalid JPEG image dimensions.");
					long rowBytes = (long)jcp.JPGWidth * jcp.DIBChannels;
					if (rowBytes > int.MaxValue - 3 || (rowBytes + 3) * jcp.JPGHeight > int.MaxValue)
						throw new BlpConverterException("JPEG image is too large.");
					jcp.DIBWidth = jcp.JPGWidth;
					jcp.DIBHeight = jcp.JPGHeight;
					jcp.DIBPadBytes = NativeMethods.IJL_DIB_PAD_BYTES(jcp.DIBWidth, jcp.DIBChannels);
					int dibFileSize = (jcp.DIBWidth * jcp.DIBChannels + jcp.DIBPadBytes) * jcp.DIBHeight;
					//read the whole jpeg
					dibData = new byte[dibFileSize];
					fixed (byte* dibDataHandle = dibData)
					{
						jcp.DIBBytes = new IntPtr(dibDataHandle);
						error = NativeMethods.ijlRead(ref jcp, IJLIOTYPE.IJL_JBUFF_READWHOLEIMAGE);
						if (error != IJLERR.IJL_OK)
							throw new BlpConverterException(error);

						//special color handle
						if (jcp.DIBColor == IJL_COLOR.IJL_RGBA_FPX)
							RGBA_FPX_to_BGRA(dibDataHandle, jcp.DIBWidth, jcp.DIBHeight);
					}
				}
				finally
				{
					NativeMethods.ijlFree(ref jcp);
				}
			dibWidth = jcp.DIBWidth;
			dibHeight = jcp.DIBHeight;
			dibChannels = jcp.DIBChannels;
			return dibData;
		}

		/// <remarks>
		/// DIB format is bottom-top left-right
		/// </remarks>
		private static void RGBA_FPX_to_BGRA(byte* data, int width, int height)
		{
			int row, col, rowSkip;
			byte r, g, b, a;
			byte* currentPixel = data;

			rowSkip = NativeMethods.IJL_DIB_PAD_BYTES(width, 4);//rgb0
			int rowWidth = width * 4 + rowSkip;
			for (row = 0; row < height; row++)
			{
				currentPixel = data + rowWidth * row;
				//for each pixel
				for (col = 0; col < width; col++)
				{
					r = *currentPixel;
					g = *(currentPixel + 1);
					b = *(currentPixel + 2);
					a = *(currentPixel + 3);
					*(currentPixel + 2) = (byte)((r * a + 1) >> 8);
					*(currentPixel + 1) = (byte)((g * a + 1) >> 8);
					*(currentPixel + 0) = (byte)((b * a + 1) >> 8);

					currentPixel += 4;
				}
			}
		}
	}
}
