using System.Drawing;

namespace ObvaLin.Client.Controls
{
    /// <summary>
    /// The three images of a yes/no/unknown grid cell.
    /// </summary>
    abstract class ImagePair
    {
        public abstract Image TrueImage { get; }
        public abstract Image FalseImage { get; }
        public abstract Image NullImage { get; }
    }
}
