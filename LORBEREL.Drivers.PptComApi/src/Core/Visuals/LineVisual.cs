using LORBEREL.Common;

namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// A laid-out straight line, such as a scale separator or tick mark.
    /// </summary>
    public class LineVisual : Visual
    {
        public Point Position { get; set; }

        public Point StartPoint { get; set; }

        public Point EndPoint { get; set; }

        public Visibility Visibility { get; set; }
    }
}
