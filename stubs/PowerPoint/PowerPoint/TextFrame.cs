// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// The older view of a shape's text frame; its margins are those of the shape's TextFrame2.
    /// </summary>
    public class TextFrame
    {
        private readonly TextFrame2 _frame;

        public TextFrame(TextFrame2 frame)
        {
            _frame = frame;
            TextRange = new TextRange();
        }

        public float MarginBottom
        {
            get { return _frame.MarginBottom; }
            set { _frame.MarginBottom = value; }
        }

        public float MarginLeft
        {
            get { return _frame.MarginLeft; }
            set { _frame.MarginLeft = value; }
        }

        public float MarginRight
        {
            get { return _frame.MarginRight; }
            set { _frame.MarginRight = value; }
        }

        public float MarginTop
        {
            get { return _frame.MarginTop; }
            set { _frame.MarginTop = value; }
        }

        public MsoVerticalAnchor VerticalAnchor { get; set; }

        public TextRange TextRange { get; }
    }
}
