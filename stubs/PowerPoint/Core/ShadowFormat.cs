// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
namespace Microsoft.Office.Core
{
    /// <summary>
    /// The shadow of a shape.
    /// </summary>
    public class ShadowFormat
    {
        public MsoTriState Visible { get; set; }

        public float Transparency { get; set; }

        public float Blur { get; set; }

        public float Size { get; set; }

        public float OffsetX { get; set; }

        public float OffsetY { get; set; }

        public MsoTriState Obscured { get; set; }

        public MsoTriState RotateWithShape { get; set; }
    }
}
