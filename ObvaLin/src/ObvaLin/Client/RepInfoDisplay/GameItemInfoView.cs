/*
 * Displays one game item: its icon at the top left, its name in a larger bold font beside the
 * icon, its tip under the name, and its ubertip in a full-width block below both. SetData builds
 * the image and the three ColorfulTexts only when a different item reference arrives, then
 * invalidates. OnPaint lays everything out from those cached fields and the current client width.
 * The header font is made from the control font in the constructor and released in Dispose. A
 * resize repaints the whole control because every text rectangle depends on the width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObvaLin.Components.Models.GameItems;
using System.Collections.Generic;

namespace ObvaLin.Client.RepInfoDisplay
{
    class GameItemInfoView : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The control owns headerFont; setting it to null stops a second Dispose call from
            // disposing it again.
            if (disposing && headerFont != null)
            {
                headerFont.Dispose();
                headerFont = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GameItemInfoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "GameItemInfoView";
            this.Size = new System.Drawing.Size(284, 259);
            this.ResumeLayout(false);
        }

        public GameItemInfoView()
        {
            InitializeComponent();
            // Bold at 1.2 times the control font size, so a 9 pt control font gives a 10.8 pt
            // header.
            headerFont = new Font(this.Font.FontFamily, (float)(this.Font.Size * 1.2), FontStyle.Bold);
            
        }
        private Font headerFont;

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Without this only the newly exposed strip would repaint, leaving text wrapped to the
            // old width.
            this.Invalidate();
        }

        GameItem item;
        public GameItem Item
        {
            get { return item; }
        }
        ColorfulTexts name;
        ColorfulTexts tip;
        ColorfulTexts ubertip;
        Image image;

        /// <summary>
        /// Compares references, so passing the same item again rebuilds nothing and does not
        /// repaint. Null clears every cached field, and OnPaint then draws nothing.
        /// </summary>
        public void SetData(GameItem item)
        {
            Boolean dataChanged = false;
            if (this.item != item)
            {
                this.item = item;
                dataChanged = true;
            }

            if (dataChanged)
            {
                if (item != null)
                {
                    // GetImage reads this.item, so the field must already hold the new item.
                    image = GetImage();
                    name = new ColorfulTexts(item.Name);
                    tip = new ColorfulTexts(item.Tip);
                    ubertip = new ColorfulTexts(item.Ubertip);
                }
                else
                {
                    name = null;
                    tip = null;
                    ubertip = null;
                    image = null;
                }

                this.Invalidate();
            }
        }

        
        
        protected override void OnPaint(PaintEventArgs e)
        {
            if (item != null)
            {
                // With a 32x32 icon, the name rectangle starts at x = 38 and is the client width
                // minus 38 wide. With no image, a 64x64 area is still reserved.
                Point imagePoint = new Point(3, 3);
                if (image != null)
                    e.Graphics.DrawImage(image, imagePoint);
                
                // A single space is measured when there is no name, so the header row keeps a
                // nonzero height.
                string nameText = name != null ? name.Text : " ";
                SizeF nameDisplaySize = e.Graphics.MeasureString(nameText, headerFont);
                int imageWidth = image != null ? image.Width : 64;
                int imageHeight = image != null? image.Height : 64;
                Rectangle Rect = new Rectangle(6 + imageWidth, 3, this.ClientRectangle.Width - 6 - imageWidth, (int)nameDisplaySize.Height);
                if (name != null)
                    DrawColorfulText(Rect, name, e.Graphics, headerFont);

                string tipText = tip != null ? tip.Text : " ";
                // TextRenderer measures the tip as one unwrapped line; the result only sets where
                // the ubertip starts.
                Size tipTextSize = TextRenderer.MeasureText(tipText, this.Font);

                // The tip starts 3 px below the name, and its height stops at the icon's bottom
                // edge: with a 64 px icon and an 18 px name row, the tip gets 43 px.
                Rect = new Rectangle(6 + imageWidth, (int)(6 + nameDisplaySize.Height), this.ClientRectangle.Width - 6 - imageWidth, imageHeight - 3 - (int)nameDisplaySize.Height);
                if (tip != null)
                    DrawColorfulText(Rect, tip, e.Graphics, this.Font);

                // For example, a name 18 px high and a tip 12 px high give 39, and a 64 px icon
                // raises that to 70, so the ubertip never overlaps the icon.
                float yPos = 9 + nameDisplaySize.Height + tipTextSize.Height;
                if (yPos < imageHeight + 6)
                    yPos = imageHeight + 6;
                Rect = new Rectangle(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height);
                Rect.Width -= 3;
                Rect.Height -= 3;
                Rect.Y = (int)yPos;
                if (ubertip != null)
                    DrawColorfulText(Rect, ubertip, e.Graphics, this.Font);

            }
        }

        /// <summary>
        /// Joins the Text of every piece in enumeration order and draws the result in black;
        /// DrawString wraps it inside rect.
        /// </summary>
        private void DrawColorfulText(Rectangle rect, ColorfulTexts texts, Graphics g, Font font)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (TextWithColor item in texts)
                sb.Append(item.Text);
            g.DrawString(sb.ToString(), font, Brushes.Black, rect);
        }

        /// <summary>
        /// Splits text into lines that fit layoutRect's width, given that startWidth is already
        /// used on the first line. If startWidth alone exceeds the width, the first line is left
        /// empty. Characters are measured in batches of 32, which is the GDI+ limit per
        /// MeasureCharacterRanges call, inside a very wide rectangle so nothing wraps. Widths are
        /// then summed: with a 100 px width and 30 px characters, the sum reaches 120 at index 3,
        /// so text[0..3) becomes a line and counting restarts at 0. If a lone character overflows
        /// straight after a reset, the lines gathered so far are returned.
        /// </summary>
        private string[] BreakIntoLines(string text, Rectangle layoutRect, float startWidth, Graphics g, Font font)
        {
            List<string> list = new List<string>();
            SizeF size = g.MeasureString(text, font);
            if (startWidth > layoutRect.Width)
            {
                list.Add(string.Empty);
                startWidth = 0f;
            }
            if (size.Width + startWidth < layoutRect.Width)
            {
                list.Add(text);
                return list.ToArray();
            }

            List<Region> allRegions = new List<Region>();
            int length = 32;
            Rectangle measureRect = new Rectangle(0, 0, 0xfffffff, (int)(size.Height + 255f));
            for (int j = 0; j < text.Length; j += length)
            {
                int charCount = text.Length - j;
                if (charCount > length) charCount = length;
                CharacterRange[] ranges = new CharacterRange[charCount];
                for (int k = 0; k < charCount; k++)
                {
                    ranges[k] = new CharacterRange(j + k, 1);
                }
                using (StringFormat strFormat = new StringFormat())
                {
                    strFormat.SetMeasurableCharacterRanges(ranges);
                    allRegions.AddRange(g.MeasureCharacterRanges(text, font, measureRect, strFormat));
                }
            }
            int start = 0;
            for (int i = 0; i < allRegions.Count; i++)
            {
                using (Region region = allRegions[i])
                {
                    RectangleF bounds = region.GetBounds(g);
                    startWidth += bounds.Width;
                    if (startWidth >= layoutRect.Width)
                    {
                        string str = text.Substring(start, i - start);
                        if (str.Length > 0)
                        {
                            list.Add(str);
                        }
                        else if (startWidth == bounds.Width)
                        {
                            return list.ToArray();
                        }
                        start = i;
                        startWidth = 0f;
                    }
                }
            }
            if (start < text.Length)
            {
                list.Add(text.Substring(start));
            }
            return list.ToArray();
        }

        private Image GetImage()
        {
            // Falls back to the bundled unknownItem resource when IconsManager has no icon for the
            // item.
            Image image = IconsManager.Instance.GetImage(item);
            if (image == null)
            {
                image = Properties.Resources.unknownItem;
            }
            return image;
        }
    }
}
