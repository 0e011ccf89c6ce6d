/*
 * Holds an image, a byte array and a flag telling whether the data is BLP. Each property reads and
 * writes its own field with no checks.
 */
using System.Drawing;

namespace ObvaLin.Components.Interfaces
{
    public class MiniImageData
    {
        private Image img;

        public Image Image
        {
            get { return img; }
            set { img = value; }
        }

        private byte[] data;

        public byte[] Data
        {
            get { return data; }
            set { data = value; }
        }

        private bool isBlp;

        public bool IsBlp
        {
            get { return isBlp; }
            set { isBlp = value; }
        }
    }
}
