// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
namespace Microsoft.Office.Core
{
    /// <summary>
    /// The fill of a shape or of text: solid, or a gradient made of stops.
    /// </summary>
    public class FillFormat
    {
        public FillFormat()
        {
            ForeColor = new ColorFormat();
            BackColor = new ColorFormat();
            GradientStops = new GradientStops();
        }

        public MsoTriState Visible { get; set; }

        public ColorFormat ForeColor { get; }

        public ColorFormat BackColor { get; }

        public float Transparency { get; set; }

        public MsoTriState RotateWithObject { get; set; }

        public int GradientVariant { get; private set; }

        public GradientStops GradientStops { get; }

        public void Solid()
        {
            GradientStops.Clear();
            GradientVariant = 0;
            Visible = MsoTriState.msoTrue;
        }

        public void TwoColorGradient(MsoGradientStyle style, int variant)
        {
            GradientStops.Clear();
            GradientStops.Insert(ForeColor.RGB, 0f, Transparency, 1);
            GradientStops.Insert(BackColor.RGB, 1f, Transparency, 2);
            GradientVariant = variant;
            Visible = MsoTriState.msoTrue;
        }
    }
}
