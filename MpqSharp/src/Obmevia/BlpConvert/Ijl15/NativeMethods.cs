using System;
using System.Runtime.InteropServices;

namespace Obmevia.BlpConvert.Ijl15
{
	class NativeMethods
	{
		/// <summary>
		/// Initializes a copy of the JPEG_CORE_PROPERTIES structure that you can modify. 
		/// Using this function is considered a best programming practice, 
		/// and is suggested to ensure easier and safer upgrades between versions of the IJL.
		/// </summary>
		[DllImport("ijl15.dll", CallingConvention = CallingConvention.StdCall)]
		public static extern IJLERR ijlInit(ref JPEG_CORE_PROPERTIES jcprops);

		/// <summary>
		/// Performs any clean-up jobs required by a specified instance of the IJL. 
		/// You should call this function once you are done using the IJL for the application thread.
		/// </summary>
		[DllImport("ijl15.dll", CallingConvention = CallingConvention.StdCall)]
		public static extern IJLERR ijlFree(ref JPEG_CORE_PROPERTIES jcprops);

		/// <summary>
		/// Reads data from an image file.
		/// </summary>
		[DllImport("ijl15.dll", CallingConvention = CallingConvention.StdCall)]
		public static extern IJLERR ijlRead(ref JPEG_CORE_PROPERTIES jcprops, IJLIOTYPE iotype);

		/// <summary>
		/// Receives a pointer to a text string that describes an IJLERR code. 
		/// ijlErrorStr provides a text string for each IJLERR code.
		/// </summary>
		[DllImport("ijl15.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
		public static extern IntPtr ijlErrorStr(IJLERR code);

		public static int IJL_DIB_UWIDTH(int width, int nchannels)
		{
			return (width) * (nchannels);
		}

		public static int IJL_DIB_AWIDTH(int width, int nchannels)
		{
			return (((IJL_DIB_UWIDTH(width, nchannels)) + IJL_DIB_ALIGN) & (~IJL_DIB_ALIGN));
		}

		public static int IJL_DIB_PAD_BYTES(int width, int nchannels)
		{
			return IJL_DIB_AWIDTH(width, nchannels) - IJL_DIB_UWIDTH(width, nchannels);
		}

		public static int IJL_DIB_SCALE_SIZE(int jpgsize, int scale)
		{
			return (((jpgsize) + (scale) - 1) / (scale));
		}


		private static int IJL_DIB_ALIGN = 0x03;
		public static uint BI_RGB = 0;
	}
}
