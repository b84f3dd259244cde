using System.Collections.Generic;
using LORBEREL.Common.Dom;

namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// A laid-out connector between two items, made of segments.
    /// </summary>
    public class ConnectorVisual
    {
        public ConnectorVisual()
        {
            Segments = new List<Segment>();
        }

        public double LineWeight { get; set; }

        public Brush Background { get; set; }

        public LineType LineType { get; set; }

        public List<Segment> Segments { get; }
    }
}
