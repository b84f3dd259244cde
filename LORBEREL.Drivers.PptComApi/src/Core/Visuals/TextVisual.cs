/*
 * Only data that a driver reads to draw one text box; the text colour and the background colour
 * are separate Color objects, and BackgroundFill is a separate enum.
 */
using LORBEREL.Common;
using LORBEREL.Common.Dom;
using DataObjects;

namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// A laid-out text, drawn as a text box.
    /// </summary>
    public class TextVisual : Visual
    {
        public Point Position { get; set; }

        public Size Size { get; set; }

        public string Text { get; set; }

        public string FontFamily { get; set; }

        public int FontSize { get; set; }

        public bool IsBold { get; set; }

        public bool IsItalic { get; set; }

        public bool IsUnderlined { get; set; }

        public Color ForegroundColor { get; set; }

        public FillType BackgroundFill { get; set; }

        public Color Background { get; set; }

        public TextHyperlink Hyperlink { get; set; }

        public bool WrapText { get; set; }

        public HorizontalAlignment HorizontalContentAlignment { get; set; }

        public TextAutoSize AutoSizeText { get; set; }

        /// <summary>
        /// Defaults to Visible, the enum's value 0, so a visual left unset is shown.
        /// </summary>
        public Visibility Visibility { get; set; }
    }
}
