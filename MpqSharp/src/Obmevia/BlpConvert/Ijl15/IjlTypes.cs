/*
 * Declares the enums and sequential struct layouts that NativeMethods passes to and from
 * ijl15.dll, plus two Windows bitmap headers. Enum values cross the native boundary as plain
 * integers, so each number must stay as written. The structs marshal their fields in declaration
 * order.
 */
using System;
using System.Runtime.InteropServices;

namespace Obmevia.BlpConvert.Ijl15
{
	/// <summary>
	/// IJLERR is the return type of ijlInit, ijlFree and ijlRead, and the argument of ijlErrorStr.
	/// </summary>
	internal enum IJLERR
	{
		IJL_OK = 0,
		IJL_INTERRUPT_OK = 1,
		IJL_ROI_OK = 2,
		IJL_EXCEPTION_DETECTED = -1,
		IJL_INVALID_ENCODER = -2,
		IJL_UNSUPPORTED_SUBSAMPLING = -3,
		IJL_UNSUPPORTED_BYTES_PER_PIXEL = -4,
		IJL_MEMORY_ERROR = -5,
		IJL_BAD_HUFFMAN_TABLE = -6,
		IJL_BAD_QUANT_TABLE = -7,
		IJL_INVALID_JPEG_PROPERTIES = -8,
		IJL_ERR_FILECLOSE = -9,
		IJL_INVALID_FILENAME = -10,
		IJL_ERROR_EOF = -11,
		IJL_PROG_NOT_SUPPORTED = -12,
		IJL_ERR_NOT_JPEG = -13,
		IJL_ERR_COMP = -14,
		IJL_ERR_SOF = -15,
		IJL_ERR_DNL = -16,
		IJL_ERR_NO_HUF = -17,
		IJL_ERR_NO_QUAN = -18,
		IJL_ERR_NO_FRAME = -19,
		IJL_ERR_MULT_FRAME = -20,
		IJL_ERR_DATA = -21,
		IJL_ERR_NO_IMAGE = -22,
		IJL_FILE_ERROR = -23,
		IJL_INTERNAL_ERROR = -24,
		IJL_BAD_RST_MARKER = -25,
		IJL_THUMBNAIL_DIB_TOO_SMALL = -26,
		IJL_THUMBNAIL_DIB_WRONG_COLOR = -27,
		IJL_BUFFER_TOO_SMALL = -28,
		IJL_UNSUPPORTED_FRAME = -29,
		IJL_ERR_COM_BUFFER = -30,
		IJL_RESERVED = -99
	}

	internal enum IJLIOTYPE
	{
		IJL_SETUP = -1,
		IJL_JFILE_READPARAMS = 0,
		IJL_JBUFF_READPARAMS = 1,
		IJL_JFILE_READWHOLEIMAGE = 2,
		IJL_JBUFF_READWHOLEIMAGE = 3
	}

	internal enum IJL_COLOR
	{
		IJL_RGB = 1,
		IJL_BGR = 2,
		IJL_YCBCR = 3,
		IJL_G = 4,
		IJL_RGBA_FPX = 5,
		IJL_YCBCRA_FPX = 6,
		IJL_OTHER = 255
	}

	/// <summary>
	/// The part of the IJL's JPEG_CORE_PROPERTIES that this library reads and writes;
	/// the library keeps its own state behind Internal.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct JPEG_CORE_PROPERTIES
	{
		public int UseJPEGPROPERTIES;
		public IntPtr DIBBytes;
		public int DIBWidth;
		public int DIBHeight;
		public int DIBPadBytes;
		public int DIBChannels;
		/// <summary>
		/// IJL_COLOR has an int base, so this field and JPGColor marshal as 4-byte fields.
		/// </summary>
		public IJL_COLOR DIBColor;
		public int DIBSubsampling;
		public IntPtr JPGFile;
		public IntPtr JPGBytes;
		public int JPGSizeBytes;
		public int JPGWidth;
		public int JPGHeight;
		public int JPGChannels;
		public IJL_COLOR JPGColor;
		public int JPGSubsampling;
		public int JPGThumbWidth;
		public int JPGThumbHeight;
		public int cconversion_reqd;
		public int upsampling_reqd;
		public int jquality;
		public IntPtr Internal;
	}

	/// <summary>
	/// Pack = 2 places bfSize right after bfType at offset 2, giving 14 bytes; default packing
	/// would pad it to offset 4 and 16 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 2)]
	internal struct BITMAPFILEHEADER
	{
		public ushort bfType;
		public uint bfSize;
		public ushort bfReserved1;
		public ushort bfReserved2;
		public uint bfOffBits;
	}

	/// <summary>
	/// The default layout gives 40 bytes with no padding, which is the size Init writes into
	/// biSize.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct BITMAPINFOHEADER
	{
		public uint biSize;
		public int biWidth;
		public int biHeight;
		public ushort biPlanes;
		public ushort biBitCount;
		public uint biCompression;
		public uint biSizeImage;
		public int biXPelsPerMeter;
		public int biYPelsPerMeter;
		public uint biClrUsed;
		public uint biClrImportant;

		public void Init()
		{
			// Assigning to this zeroes every field before biSize is set, so no earlier value
			// survives Init.
			this = new BITMAPINFOHEADER();
			biSize = (uint)Marshal.SizeOf(typeof(BITMAPINFOHEADER));
		}
	}
}
