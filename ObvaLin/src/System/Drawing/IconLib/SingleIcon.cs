using System.Collections.Generic;

namespace System.Drawing.IconLib
{
    /// <summary>
    /// A named icon: the images of its sizes and depths.
    /// </summary>
    public class SingleIcon : List<IconImage>
    {
        private string mName;

        public SingleIcon(string name)
        {
            mName = name;
        }

        public string Name
        {
            get { return mName; }
        }
    }
}
