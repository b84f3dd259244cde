// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
namespace Microsoft.Office.Core
{
    /// <summary>
    /// The text frame of a shape: margins, sizing, wrapping and its text.
    /// </summary>
    public class TextFrame2
    {
        public TextFrame2()
        {
            TextRange = new TextRange2();
        }

        public float MarginBottom { get; set; }

        public float MarginLeft { get; set; }

        public float MarginRight { get; set; }

        public float MarginTop { get; set; }

        public MsoAutoSize AutoSize { get; set; }

        public MsoTriState WordWrap { get; set; }

        public MsoHorizontalAnchor HorizontalAnchor { get; set; }

        public TextRange2 TextRange { get; }
    }
}
