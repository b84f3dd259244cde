// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// The line or border of a shape.
    /// </summary>
    public class LineFormat
    {
        public LineFormat()
        {
            Visible = MsoTriState.msoTrue;
            ForeColor = new ColorFormat();
            Weight = 1f;
        }

        public MsoTriState Visible { get; set; }

        public ColorFormat ForeColor { get; }

        public float Transparency { get; set; }

        public float Weight { get; set; }

        public MsoLineDashStyle DashStyle { get; set; }

        public MsoLineStyle Style { get; set; }

        public MsoArrowheadStyle BeginArrowheadStyle { get; set; }

        public MsoArrowheadStyle EndArrowheadStyle { get; set; }
    }
}
