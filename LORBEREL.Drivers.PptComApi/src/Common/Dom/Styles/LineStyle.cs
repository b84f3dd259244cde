namespace LORBEREL.Common.Dom.Styles
{
    /// <summary>
    /// The border of a shape: weight in pixels, dash style and colour.
    /// </summary>
    public class LineStyle
    {
        public double LineWeight { get; set; }

        public LineType LineType { get; set; }

        public Brush LineColor { get; set; }
    }
}
