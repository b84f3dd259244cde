// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
using System;
using System.Linq;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// The text of a shape. Its bound size is estimated from the text, the font size and the
    /// character spacing: each character is half the font size wide plus the spacing, and each
    /// line is 1.2 times the font size high.
    /// </summary>
    public class TextRange2
    {
        private const float CharacterWidthPerFontSize = 0.5f;
        private const float LineHeightPerFontSize = 1.2f;

        public TextRange2()
        {
            Text = string.Empty;
            Font = new Font2();
            ParagraphFormat = new ParagraphFormat2();
        }

        public string Text { get; set; }

        public Font2 Font { get; }

        public ParagraphFormat2 ParagraphFormat { get; }

        public float BoundWidth
        {
            get
            {
                int longestLine = Lines().Max(line => line.Length);
                return longestLine == 0 ? 0f : longestLine * (Font.Size * CharacterWidthPerFontSize + Font.Spacing);
            }
        }

        public float BoundHeight
        {
            get { return string.IsNullOrEmpty(Text) ? 0f : Lines().Length * Font.Size * LineHeightPerFontSize; }
        }

        private string[] Lines()
        {
            return (Text ?? string.Empty).Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
        }
    }
}
