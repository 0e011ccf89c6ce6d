using System.Drawing;
using ObvaLin.Client.Properties;

namespace ObvaLin.Client.Controls
{
    /// <summary>
    /// Images of the "watched" column: the watched mark, nothing for not watched, and the unknown
    /// mark while the status is being looked up.
    /// </summary>
    class WatchedImagePair : ImagePair
    {
        private static Image watched = Resources.watched;
        private static Image unwatched = new Bitmap(16, 16);
        private static Image unknown = Resources.unknown;

        public override Image TrueImage
        {
            get { return watched; }
        }

        public override Image FalseImage
        {
            get { return unwatched; }
        }

        public override Image NullImage
        {
            get { return unknown; }
        }
    }
}
