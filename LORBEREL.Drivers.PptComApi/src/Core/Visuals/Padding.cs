namespace LORBEREL.Core.Visuals
{
    /// <summary>
    /// The space between a visual's edges and its content, in points.
    /// </summary>
    public class Padding
    {
        public float Left { get; set; }

        public float Top { get; set; }

        public float Right { get; set; }

        public float Bottom { get; set; }
    }
}
