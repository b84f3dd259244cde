using LORBEREL.Common.Dom;

namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// One straight piece of a connector, drawn as its own line.
    /// </summary>
    public class Segment : Visual
    {
        public Point Point1 { get; set; }

        public Point Point2 { get; set; }

        public LineType LineType { get; set; }
    }
}
