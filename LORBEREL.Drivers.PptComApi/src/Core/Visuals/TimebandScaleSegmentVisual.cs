namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// One interval of a timeband scale: its text, separator and minor tick marks.
    /// </summary>
    public class TimebandScaleSegmentVisual
    {
        public TextVisual Text { get; set; }

        public LineVisual Separator { get; set; }

        public LineVisual MinorTickMarkAbove { get; set; }

        public LineVisual MinorTickMarkBelow { get; set; }
    }
}
