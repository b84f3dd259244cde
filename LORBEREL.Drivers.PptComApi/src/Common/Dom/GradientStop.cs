namespace LORBEREL.Common.Dom
{
    /// <summary>
    /// A colour at a position, from 0 to 1, along a gradient.
    /// </summary>
    public class GradientStop
    {
        public Color Color { get; set; }

        public double Position { get; set; }
    }
}
