// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
namespace Microsoft.Office.Core
{
    /// <summary>
    /// One stop of a gradient fill.
    /// </summary>
    public class GradientStopFormat
    {
        public GradientStopFormat(int rgb, float position, float transparency)
        {
            RGB = rgb;
            Position = position;
            Transparency = transparency;
        }

        public int RGB { get; }

        public float Position { get; }

        public float Transparency { get; }
    }
}
