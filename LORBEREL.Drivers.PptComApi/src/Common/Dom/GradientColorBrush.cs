using System.Collections.Generic;

namespace LORBEREL.Common.Dom
{
    /// <summary>
    /// Paints an area with a gradient between its stops.
    /// </summary>
    public class GradientColorBrush : Brush
    {
        public GradientColorBrush()
        {
            GradientStops = new List<GradientStop>();
        }

        public double GradientType { get; set; }

        public bool RotateWithShape { get; set; }

        public List<GradientStop> GradientStops { get; }
    }
}
