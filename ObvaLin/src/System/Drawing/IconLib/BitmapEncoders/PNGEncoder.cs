using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace System.Drawing.IconLib.BitmapEncoders {
    [Author("Doe, Jane")]
    class PNGEncoder : ImageEncoder {
        /// <summary>
        /// Default constructor
        /// </summary>
        public PNGEncoder() {
        }

        /// <summary>
        /// Icon Image Format read by the Encoder
        /// </summary>
        public override IconImageFormat IconImageFormat {
            get {
                return IconImageFormat.PNG;
            }
        }

        /// <summary>
        /// Size of the Image (Bytes)
        /// </summary>
        public override int ImageSize {
            get {
                MemoryStream stream = new MemoryStream();
                using (Bitmap bitmap = this.Icon.ToBitmap()) bitmap.Save(stream, ImageFormat.Png);
                return (int)stream.Length;
            }
        }

        /// <summary>
        /// Reads the data from the stream and writes it into the instance variables
        /// </summary>
        /// <param name="stream">Stream containing encoded icon data</param>
        /// <param name="resourceSize">Resource Size</param>
        public override void Read(Stream stream, int resourceSize) {
            byte[] buffData = new byte[resourceSize];
            stream.Read(buffData, 0, buffData.Length);
            MemoryStream buffStream = new MemoryStream(buffData);

            Bitmap BMP = new Bitmap(buffStream);
            IconImage iconImg = new IconImage();
            iconImg.Set(BMP, null, Color.Transparent);
            BMP.Dispose();
            base.CopyFrom(iconImg.Encoder);
        }

        /// <summary>
        /// Writes the image to the specified stream
        /// </summary>
        /// <param name="stream">Stream to write to</param>
        public override void Write(Stream stream) {
            MemoryStream iconStream = new MemoryStream();
            using (Bitmap bitmap = this.Icon.ToBitmap()) bitmap.Save(iconStream, ImageFormat.Png);
            byte[] btmpData = iconStream.GetBuffer();
            stream.Write(btmpData, 0, (int)iconStream.Length);
        }
    }
}
