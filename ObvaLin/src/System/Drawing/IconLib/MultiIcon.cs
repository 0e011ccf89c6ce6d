using System.Collections.Generic;

namespace System.Drawing.IconLib
{
    /// <summary>
    /// The icons of one file (one for a .ico, any number for a PE), with one of them selected.
    /// SelectedIndex is -1 when none is.
    /// </summary>
    public class MultiIcon : List<SingleIcon>
    {
        private int mSelectedIndex = -1;

        public MultiIcon()
        {
        }

        public MultiIcon(SingleIcon singleIcon)
        {
            Add(singleIcon);
            mSelectedIndex = 0;
        }

        public int SelectedIndex
        {
            get { return mSelectedIndex; }
            set { mSelectedIndex = value; }
        }
    }
}
