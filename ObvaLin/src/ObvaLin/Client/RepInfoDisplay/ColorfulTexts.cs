/*
 * Splits a game string into runs of text, each carrying the colour in force. The constructor scans
 * left to right, collects characters in one builder and closes a run whenever the colour changes.
 * Text joins the runs back together without the codes, and enumeration yields the runs in order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace ObvaLin.Client.RepInfoDisplay
{
    /// <summary>
    /// A game string split at its Warcraft colour codes: "|cAARRGGBB" starts a coloured run, "|r"
    /// ends it and "|n" is a line break.
    /// </summary>
    class ColorfulTexts : IEnumerable<TextWithColor>
    {
        private List<TextWithColor> texts = new List<TextWithColor>();

        public ColorfulTexts(string text)
        {
            // A null string gives no runs, so Text is empty.
            if (text == null) return;
            StringBuilder sb = new StringBuilder();
            Color color = Color.Empty;
            int i = 0;
            while (i < text.Length)
            {
                // A '|' at the very end has no code after it and is kept as text.
                if (text[i] == '|' && i + 1 < text.Length)
                {
                    // Codes match in either case, so "|C", "|R" and "|N" work too.
                    char code = char.ToLowerInvariant(text[i + 1]);
                    int argb;
                    // Needs eight hex digits after "|c": "|cffff0000" sets opaque red and skips
                    // ten characters. If the code is too short or not hex, the '|' is kept as
                    // plain text.
                    if (code == 'c' && i + 10 <= text.Length
                        && int.TryParse(text.Substring(i + 2, 8), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out argb))
                    {
                        // The text so far closes under the old colour, so a second "|c" without
                        // "|r" simply switches colour.
                        Add(sb, color);
                        color = Color.FromArgb(argb);
                        i += 10;
                        continue;
                    }
                    if (code == 'r')
                    {
                        Add(sb, color);
                        color = Color.Empty;
                        i += 2;
                        continue;
                    }
                    if (code == 'n')
                    {
                        // A line break stays inside the current run rather than starting a new
                        // one.
                        sb.Append("\r\n");
                        i += 2;
                        continue;
                    }
                }
                sb.Append(text[i]);
                i++;
            }
            Add(sb, color);
        }

        private void Add(StringBuilder sb, Color color)
        {
            // Empty runs are skipped, so codes next to each other add no entries.
            if (sb.Length > 0)
            {
                texts.Add(new TextWithColor(sb.ToString(), color));
                sb.Length = 0;
            }
        }

        /// <summary>
        /// The text without colour codes.
        /// </summary>
        public string Text
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (TextWithColor t in texts)
                    sb.Append(t.Text);
                return sb.ToString();
            }
        }

        public IEnumerator<TextWithColor> GetEnumerator()
        {
            return texts.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return texts.GetEnumerator();
        }
    }

    /// <summary>
    /// One run of text; Color.Empty means the default colour.
    /// </summary>
    class TextWithColor
    {
        private string text;
        private Color color;

        public TextWithColor(string text, Color color)
        {
            this.text = text;
            this.color = color;
        }

        public string Text
        {
            get { return text; }
        }

        public Color Color
        {
            get { return color; }
        }
    }
}
